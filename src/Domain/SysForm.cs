/*
 * Represents a form with a name, a read-only flag, a module, a label and a user-edit flag, plus
 * identity and creation time from the base type. CopyFrom and Clone copy these five fields, and
 * they copy Id and CreatedAt only when copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 表单
/// </summary>
public class SysForm :SysAggregateRoot
{
    public const string EntityTargetType = "SysForm";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 只读？
    /// </summary>
    public bool IsReadonly { get; set; }
    /// <summary>
    /// 模块
    /// </summary>
    public string Module { get; set; }
    /// <summary>
    /// 标签
    /// </summary>
    public string Label { get; set; }
    /// <summary>
    /// 是否用户改变过
    /// </summary>
    public bool IsUserChanged { get; set; }



    /// <summary>
    /// Copies both flags, so the target's read-only and user-edit state become the source's. The
    /// target keeps its identity unless copyAll is true.
    /// </summary>
    public void CopyFrom(SysForm other, bool copyAll = false)
    {
		this.Name = other.Name;
		this.IsReadonly = other.IsReadonly;
		this.Module = other.Module;
		this.Label = other.Label;
		this.IsUserChanged = other.IsUserChanged;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Produces an independent copy of the form's five fields. With copyAll false, Id and CreatedAt
    /// are whatever a new instance starts with.
    /// </summary>
    public SysForm Clone(bool copyAll = false)
    {
        var clone = new SysForm()
        {
			Name = this.Name,
			IsReadonly = this.IsReadonly,
			Module = this.Module,
			Label = this.Label,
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
