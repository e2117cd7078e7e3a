/*
 * Holds a file group with a name and a long sort position, plus the base type's identity and
 * creation time. CopyFrom and Clone copy these two fields, and copy Id and CreatedAt only when
 * copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 文件组
/// </summary>
public class SysFileGroup :SysAggregateRoot
{
    public const string EntityTargetType = "SysFileGroup";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 排序
    /// </summary>
    public long SortIndex { get; set; }



    /// <summary>
    /// Replaces Name and SortIndex. Without copyAll, the group keeps its Id and CreatedAt.
    /// </summary>
    public void CopyFrom(SysFileGroup other, bool copyAll = false)
    {
		this.Name = other.Name;
		this.SortIndex = other.SortIndex;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Returns a new group with the same name and position. It shares no identity with this group
    /// unless copyAll is true.
    /// </summary>
    public SysFileGroup Clone(bool copyAll = false)
    {
        var clone = new SysFileGroup()
        {
			Name = this.Name,
			SortIndex = this.SortIndex
        };
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
