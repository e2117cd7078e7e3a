/*
 * Records one outgoing mail. It holds the account id, sender, subject, body, an HTML flag, the
 * recipient, copy, blind-copy and reply-to strings, an integer status and error text. CopyFrom and
 * Clone move all eleven fields between instances, and they copy Id and CreatedAt only when copyAll
 * is true. Recipients are kept as single strings, so a list of addresses is whatever text the
 * caller stores.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 邮件发送记录
/// </summary>
public class SysEmailSendRecord :SysAggregateRoot
{
    public const string EntityTargetType = "SysEmailSendRecord";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 邮箱账户ID
    /// </summary>
    public long EmailAccountId { get; set; }
    /// <summary>
    /// 发件人
    /// </summary>
    public string From { get; set; }
    /// <summary>
    /// 主题
    /// </summary>
    public string Subject { get; set; }
    /// <summary>
    /// 正文
    /// </summary>
    public string Body { get; set; }
    /// <summary>
    /// 是否是html格式
    /// </summary>
    public bool IsHtml { get; set; }
    /// <summary>
    /// 收件人
    /// </summary>
    public string To { get; set; }
    /// <summary>
    /// 抄送人
    /// </summary>
    public string Cc { get; set; }
    /// <summary>
    /// 密送
    /// </summary>
    public string Bcc { get; set; }
    /// <summary>
    /// reply to
    /// </summary>
    public string ReplyTo { get; set; }
    /// <summary>
    /// 状态
    /// </summary>
    public int Status { get; set; }
    /// <summary>
    /// 错误信息
    /// </summary>
    public string Error { get; set; }



    /// <summary>
    /// Overwrites all eleven fields, including Status and Error, so the target takes on the
    /// source's outcome rather than keeping its own. With copyAll false, Id and CreatedAt are left
    /// unchanged.
    /// </summary>
    public void CopyFrom(SysEmailSendRecord other, bool copyAll = false)
    {
		this.EmailAccountId = other.EmailAccountId;
		this.From = other.From;
		this.Subject = other.Subject;
		this.Body = other.Body;
		this.IsHtml = other.IsHtml;
		this.To = other.To;
		this.Cc = other.Cc;
		this.Bcc = other.Bcc;
		this.ReplyTo = other.ReplyTo;
		this.Status = other.Status;
		this.Error = other.Error;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Creates a new record with the same content, status and error text. Every member is a string,
    /// bool, int or long, so nothing mutable is shared.
    /// </summary>
    public SysEmailSendRecord Clone(bool copyAll = false)
    {
        var clone = new SysEmailSendRecord()
        {
			EmailAccountId = this.EmailAccountId,
			From = this.From,
			Subject = this.Subject,
			Body = this.Body,
			IsHtml = this.IsHtml,
			To = this.To,
			Cc = this.Cc,
			Bcc = this.Bcc,
			ReplyTo = this.ReplyTo,
			Status = this.Status,
			Error = this.Error
        };
        // Only with copyAll does the clone take this record's Id and CreatedAt; otherwise it has
        // the identity of a new record.
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
