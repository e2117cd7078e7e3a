/*
 * Stores one mail account's sending settings: address, display name, SMTP server, an optional
 * port, an SSL flag, user name, password and status. CopyFrom and Clone copy all eight fields, the
 * credentials included, and carry Id and CreatedAt only when copyAll is true. Copying a record
 * therefore always duplicates the stored password value as well.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 邮箱账户
/// </summary>
public class SysEmailAccount :SysAggregateRoot
{
    public const string EntityTargetType = "SysEmailAccount";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 邮箱地址
    /// </summary>
    public string EmailAddress { get; set; }
    /// <summary>
    /// 显示名称
    /// </summary>
    public string DisplayName { get; set; }
    /// <summary>
    /// SMTP服务器
    /// </summary>
    public string SmtpServer { get; set; }
    /// <summary>
    /// SMTP端口
    /// </summary>
    public int? SmtpPort { get; set; }
    /// <summary>
    /// 是否SSL
    /// </summary>
    public bool SmtpSsl { get; set; }
    /// <summary>
    /// 用户名
    /// </summary>
    public string UserName { get; set; }
    /// <summary>
    /// 密码
    /// </summary>
    public string Password { get; set; }
    /// <summary>
    /// 状态,0当前,1历史
    /// </summary>
    public int Status { get; set; }



    /// <summary>
    /// Overwrites every setting, including UserName and Password, so the target takes on the
    /// source's credentials. A null SmtpPort is copied as null. Without copyAll, the target keeps
    /// its Id and CreatedAt.
    /// </summary>
    public void CopyFrom(SysEmailAccount other, bool copyAll = false)
    {
		this.EmailAddress = other.EmailAddress;
		this.DisplayName = other.DisplayName;
		this.SmtpServer = other.SmtpServer;
		this.SmtpPort = other.SmtpPort;
		this.SmtpSsl = other.SmtpSsl;
		this.UserName = other.UserName;
		this.Password = other.Password;
		this.Status = other.Status;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Returns a new account carrying the same server settings and credentials. Strings and the
    /// nullable port are copied by value, so the copy is fully separate. Identity is copied only
    /// with copyAll.
    /// </summary>
    public SysEmailAccount Clone(bool copyAll = false)
    {
        var clone = new SysEmailAccount()
        {
			EmailAddress = this.EmailAddress,
			DisplayName = this.DisplayName,
			SmtpServer = this.SmtpServer,
			SmtpPort = this.SmtpPort,
			SmtpSsl = this.SmtpSsl,
			UserName = this.UserName,
			Password = this.Password,
			Status = this.Status
        };
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
