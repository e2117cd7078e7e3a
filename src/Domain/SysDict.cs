/*
 * Represents a dictionary header with a label, module, code, and flags for a system entry and for
 * a user edit. It also carries identity and creation time from the base type. CopyFrom and Clone
 * copy both flags along with the text fields, and they carry Id and CreatedAt only when copyAll is
 * true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 数据字典
/// </summary>
public class SysDict :SysAggregateRoot
{
    public const string EntityTargetType = "SysDict";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 标签
    /// </summary>
    public string Label { get; set; }
    /// <summary>
    /// 模块
    /// </summary>
    public string Module { get; set; }
    /// <summary>
    /// 代码
    /// </summary>
    public string Code { get; set; }
    /// <summary>
    /// 是否系统字典
    /// </summary>
    public bool IsSystem { get; set; }
    /// <summary>
    /// 是否用户改变过
    /// </summary>
    public bool IsUserChanged { get; set; }



    /// <summary>
    /// Copies IsSystem and IsUserChanged as well, so the target takes on the source's flag state
    /// rather than keeping its own. Without copyAll, Id and CreatedAt stay as they were.
    /// </summary>
    public void CopyFrom(SysDict other, bool copyAll = false)
    {
		this.Label = other.Label;
		this.Module = other.Module;
		this.Code = other.Code;
		this.IsSystem = other.IsSystem;
		this.IsUserChanged = other.IsUserChanged;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Creates a separate copy with the same five values. Id and CreatedAt are copied only when
    /// copyAll is true.
    /// </summary>
    public SysDict Clone(bool copyAll = false)
    {
        var clone = new SysDict()
        {
			Label = this.Label,
			Module = this.Module,
			Code = this.Code,
			IsSystem = this.IsSystem,
			IsUserChanged = this.IsUserChanged
        };
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
