using Moonlit;
using Moonlit.Messaging;

namespace Sysato.Module.Sys.IntegratedMessages;

/// <summary>
/// The topic and alias are the names other services use for this message; renaming them stops
/// existing consumers from matching it.
/// </summary>
[TypeAlias("SendEmailIntegratedMessage")]
[Topic("sys-send-email")]
public class SendEmailIntegratedMessage
{
    /// <summary>
    /// 邮件标题
    /// </summary>
    public required string Title { get; set; }
    /// <summary>
    /// 邮件内容
    /// </summary>
    public required string Body { get; set; }
    /// <summary>
    /// 收件人地址
    /// </summary>
    public required string To { get; set; }
    /// <summary>
    /// 抄送地址
    /// </summary>
    public string? Cc { get; set; }
    /// <summary>
    /// 密送地址
    /// </summary>
    public string? Bcc { get; set; }
    /// <summary>
    /// 发件人地址
    /// </summary>
    public required string From { get; set; }
    /// <summary>
    /// 回复地址
    /// </summary>
    public string? ReplyTo { get; set; }
    /// <summary>
    /// 是否是 Html 邮件
    /// </summary>
    public bool IsHtml { get; set; }
}
