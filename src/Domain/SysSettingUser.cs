/*
 * Stores one per-user setting as a key and value bound to a UserId. CopyFrom and Clone carry these
 * three fields and, with copyAll, also Id and CreatedAt.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 个人设置
/// </summary>
public class SysSettingUser : SysAggregateRoot
{
    public const string EntityTargetType = "SysSettingUser";
    public override string GetEntityTargetType() => EntityTargetType;

    public long UserId { get; set; }
    public string? Key { get; set; }
    public string? Value { get; set; }

    /// <summary>
    /// UserId is copied too, so the target ends up bound to the same user as other.
    /// </summary>
    public void CopyFrom(SysSettingUser other, bool copyAll = false)
    {
        this.UserId = other.UserId;
        this.Key = other.Key;
        this.Value = other.Value;

        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    public SysSettingUser Clone(bool copyAll = false)
    {
        var clone = new SysSettingUser()
        {
            UserId = this.UserId,
            Key = this.Key,
            Value = this.Value,
        };
        if (copyAll)
        {
            clone.Id = this.Id;
            clone.CreatedAt = this.CreatedAt;
        }

        return clone;
    }
}
