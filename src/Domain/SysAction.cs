/*
 * Represents one action entry with its module, name, target name, permission, component, label and
 * icon strings, and takes its identity and creation time from the base type. CopyFrom overwrites
 * an existing instance in place, while Clone builds a new one. Both move the same seven fields,
 * and they carry Id and CreatedAt across only when copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 操作模块
/// </summary>
public class SysAction :SysAggregateRoot
{
    /// <summary>
    /// Value returned by GetEntityTargetType. Because it is a const, other assemblies compile it
    /// into their own code, so a change needs those callers rebuilt.
    /// </summary>
    public const string EntityTargetType = "SysAction";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 模块
    /// </summary>
    public string Module { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 目标名称
    /// </summary>
    public string TargetName { get; set; }
    /// <summary>
    /// 权限
    /// </summary>
    public string Permission { get; set; }
    /// <summary>
    /// 组件
    /// </summary>
    public string Component { get; set; }
    /// <summary>
    /// 标签
    /// </summary>
    public string Label { get; set; }
    /// <summary>
    /// 图标
    /// </summary>
    public string Icon { get; set; }



    /// <summary>
    /// Overwrites every descriptive field with the value from other. When copyAll is false, this
    /// instance keeps its own Id and CreatedAt, so it takes the new content without changing
    /// identity. A null other throws on the first read.
    /// </summary>
    public void CopyFrom(SysAction other, bool copyAll = false)
    {
		this.Module = other.Module;
		this.Name = other.Name;
		this.TargetName = other.TargetName;
		this.Permission = other.Permission;
		this.Component = other.Component;
		this.Label = other.Label;
		this.Icon = other.Icon;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Every copied member is an immutable string, so the clone and this instance never share
    /// mutable state. When copyAll is false, Id and CreatedAt are left as the new instance sets
    /// them.
    /// </summary>
    public SysAction Clone(bool copyAll = false)
    {
        var clone = new SysAction()
        {
			Module = this.Module,
			Name = this.Name,
			TargetName = this.TargetName,
			Permission = this.Permission,
			Component = this.Component,
			Label = this.Label,
			Icon = this.Icon
        };
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
