/*
 * Represents one dictionary item. It links to its dictionary both by the numeric DictId and by the
 * DictCode text, and it has value, label, image, tag style, status, module, an optional sort
 * position and a user-edit flag. CopyFrom and Clone move all ten of these fields. Each copies Id
 * and CreatedAt only when copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 数据字典项
/// </summary>
public class SysDictItem :SysAggregateRoot
{
    public const string EntityTargetType = "SysDictItem";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 值
    /// </summary>
    public string Value { get; set; }
    /// <summary>
    /// 标签
    /// </summary>
    public string Label { get; set; }
    /// <summary>
    /// 图片
    /// </summary>
    public string Image { get; set; }
    /// <summary>
    /// 字典ID
    /// </summary>
    public long DictId { get; set; }
    /// <summary>
    /// 标签样式
    /// </summary>
    public string TagStyle { get; set; }
    /// <summary>
    /// 状态
    /// </summary>
    public int Status { get; set; }
    /// <summary>
    /// 字典代码
    /// </summary>
    public string DictCode { get; set; }
    /// <summary>
    /// 模块
    /// </summary>
    public string Module { get; set; }
    /// <summary>
    /// 排序
    /// </summary>
    public int? SortIndex { get; set; }
    /// <summary>
    /// 是否用户改变过
    /// </summary>
    public bool IsUserChanged { get; set; }



    /// <summary>
    /// Overwrites all ten item fields. DictId and DictCode are both taken from other, so the two
    /// links stay as consistent as they were in the source. A null SortIndex is copied as null.
    /// With copyAll false, the target keeps its identity.
    /// </summary>
    public void CopyFrom(SysDictItem other, bool copyAll = false)
    {
		this.Value = other.Value;
		this.Label = other.Label;
		this.Image = other.Image;
		this.DictId = other.DictId;
		this.TagStyle = other.TagStyle;
		this.Status = other.Status;
		this.DictCode = other.DictCode;
		this.Module = other.Module;
		this.SortIndex = other.SortIndex;
		this.IsUserChanged = other.IsUserChanged;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Builds a new item with the same values, including a possibly null SortIndex. Since every
    /// member is a string or a value type, the copy is fully independent. Identity is copied only
    /// when copyAll is true.
    /// </summary>
    public SysDictItem Clone(bool copyAll = false)
    {
        var clone = new SysDictItem()
        {
			Value = this.Value,
			Label = this.Label,
			Image = this.Image,
			DictId = this.DictId,
			TagStyle = this.TagStyle,
			Status = this.Status,
			DictCode = this.DictCode,
			Module = this.Module,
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
