/*
 * An email send-status enumeration under the dictionary code sys_email_send_status, with three
 * fixed instances that each pair an id with a display name.
 */
using System.ComponentModel.DataAnnotations;
using Moonlit;
using Moonlit.Domain;

namespace Sysato.Module.Sys.Enumerations;

[TypeAlias("SysEmailSendStatus")]
[Display(Name = "邮件发送状态")]
public class SysEmailSendStatus : Enumeration
{
    public const string DictCode = "sys_email_send_status";

    public SysEmailSendStatus(int id, string name) : base(id, name)
    {
    }
    
    [DictItem("default")]
    public static SysEmailSendStatus Created = new SysEmailSendStatus(1, "待发送");
        
    /// <summary>
    /// The ids are 1, 5 and 11, which are not consecutive, so a stored status cannot be used as an
    /// index into these three values.
    /// </summary>
    [DictItem("default")]
    public static SysEmailSendStatus Sent = new SysEmailSendStatus(5, "已发送");

    [DictItem("default")]
    public static SysEmailSendStatus Failed = new SysEmailSendStatus(11, "发送失败");
}
