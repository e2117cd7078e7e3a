/*
 * Records one business operation: the target it concerned (by TargetId, TargetSn and type name),
 * the change content, and the operator's Id, name and role. It is the module's implementation of
 * IOperationLog. CopyFrom overwrites an existing log and Clone creates a new one, moving Id and
 * CreatedAt only when copyAll is set.
 */
using Sysato.Domain;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 业务操作日志表
/// </summary>
public class SysOperationLog : SysAggregateRoot, IOperationLog
{
    public const string EntityTargetType = "SysOperationLog";
    public override string GetEntityTargetType() => EntityTargetType;

    /// <summary>
    /// 对目标的Id
    /// </summary>
    public long? TargetId { get; set; }
    public string? TargetSn { get; set; }

    /// <summary>
    /// 业务类型名称
    /// </summary>
    public string? TargetType { get; set; }


    /// <summary>
    /// 变更内容
    /// </summary>
    public string? Content { get; set; }

    /// <summary>
    /// 操作员用户Id
    /// </summary>
    public long? UserId { get; set; }
    public string? UserName { get; set; }

    /// <summary>
    /// 操作员代码
    /// </summary>
    public string? UserRole { get; set; }

    /// <summary>
    /// All seven log fields are overwritten from other; with copyAll false the receiving log keeps
    /// its own Id and CreatedAt.
    /// </summary>
    public void CopyFrom(SysOperationLog other, bool copyAll = false)
    {
        this.TargetId = other.TargetId;
        this.TargetSn = other.TargetSn;
        this.TargetType = other.TargetType;
        this.Content = other.Content;
        this.UserId = other.UserId;
        this.UserName = other.UserName;
        this.UserRole = other.UserRole;

        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    public SysOperationLog Clone(bool copyAll = false)
    {
        var clone = new SysOperationLog()
        {
            TargetId = this.TargetId,
            TargetSn = this.TargetSn,
            TargetType = this.TargetType,
            Content = this.Content,
            UserId = this.UserId,
            UserName = this.UserName,
            UserRole = this.UserRole,
        };
        if (copyAll)
        {
            clone.Id = this.Id;
            clone.CreatedAt = this.CreatedAt;
        }
        return clone;
    }
}
