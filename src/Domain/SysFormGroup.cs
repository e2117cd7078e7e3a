/*
 * Represents a form group with a name, the numeric id of the form it belongs to, a label, an
 * integer sort position and a user-edit flag. CopyFrom and Clone copy all five fields, and copy Id
 * and CreatedAt only when copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 表单分组
/// </summary>
public class SysFormGroup :SysAggregateRoot
{
    public const string EntityTargetType = "SysFormGroup";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 分组名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 所属表单ID
    /// </summary>
    public long FormId { get; set; }
    /// <summary>
    /// 标签
    /// </summary>
    public string Label { get; set; }
    /// <summary>
    /// 序号
    /// </summary>
    public int SortIndex { get; set; }
    /// <summary>
    /// 是否用户改变过
    /// </summary>
    public bool IsUserChanged { get; set; }



    /// <summary>
    /// Overwrites all five fields, so FormId follows the source and a group can be moved to another
    /// form this way. Identity is kept unless copyAll is true.
    /// </summary>
    public void CopyFrom(SysFormGroup other, bool copyAll = false)
    {
		this.Name = other.Name;
		this.FormId = other.FormId;
		this.Label = other.Label;
		this.SortIndex = other.SortIndex;
		this.IsUserChanged = other.IsUserChanged;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Builds a new group with the same values. The result has its own identity unless copyAll is
    /// true.
    /// </summary>
    public SysFormGroup Clone(bool copyAll = false)
    {
        var clone = new SysFormGroup()
        {
			Name = this.Name,
			FormId = this.FormId,
			Label = this.Label,
			SortIndex = this.SortIndex,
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
