/*
 * Stores one message from an optional sender to a required recipient, with a numeric type, title,
 * content and read state. CopyFrom overwrites all seven fields on an existing message and Clone
 * builds a new one; Id and CreatedAt follow only when copyAll is set.
 */
namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 用户企信
/// </summary>
public class SysUserMessage : SysAggregateRoot
{
    public const string EntityTargetType = "SysUserMessage";
    public override string GetEntityTargetType() => EntityTargetType;

    /// <summary>
    /// FromUserId is nullable, so a message can have no sending user, while ToUserId always has a
    /// value.
    /// </summary>
    public long? FromUserId { get; set; }
    public long ToUserId { get; set; }
    /// <summary>
    /// 消息类型(自用类型)
    /// </summary>
    public int MsgType { get; set; }
    public string? Content { get; set; }
    public string? Title { get; set; }
    /// <summary>
    /// 是否已读
    /// </summary>
    public bool IsRead { get; set; }
    /// <summary>
    /// 阅读时间
    /// </summary>
    public DateTime? ReadAt { get; set; }

    /// <summary>
    /// IsRead and ReadAt are copied separately; nothing here keeps ReadAt set only when IsRead is
    /// true.
    /// </summary>
    public void CopyFrom(SysUserMessage other, bool copyAll = false)
    {
        this.FromUserId = other.FromUserId;
        this.ToUserId = other.ToUserId;
        this.MsgType = other.MsgType;
        this.Content = other.Content;
        this.Title = other.Title;
        this.IsRead = other.IsRead;
        this.ReadAt = other.ReadAt;

        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    public SysUserMessage Clone(bool copyAll = false)
    {
        var clone = new SysUserMessage()
        {
            FromUserId = this.FromUserId,
            ToUserId = this.ToUserId,
            MsgType = this.MsgType,
            Content = this.Content,
            Title = this.Title,
            IsRead = this.IsRead,
            ReadAt = this.ReadAt,
        };
        if (copyAll)
        {
            clone.Id = this.Id;
            clone.CreatedAt = this.CreatedAt;
        }

        return clone;
    }
}
