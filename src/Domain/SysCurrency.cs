/*
 * Represents a currency with a name, code, integer status and integer sort position, plus identity
 * and creation time from the base type. CopyFrom and Clone copy these four fields, and carry Id
 * and CreatedAt as well only when copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 货币
/// </summary>
public class SysCurrency :SysAggregateRoot
{
    public const string EntityTargetType = "SysCurrency";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 代码
    /// </summary>
    public string Code { get; set; }
    /// <summary>
    /// 状态
    /// </summary>
    public int Status { get; set; }
    /// <summary>
    /// 排序
    /// </summary>
    public int SortIndex { get; set; }



    /// <summary>
    /// Replaces name, code, status and sort position. The target's Id and CreatedAt are kept unless
    /// copyAll is true.
    /// </summary>
    public void CopyFrom(SysCurrency other, bool copyAll = false)
    {
		this.Name = other.Name;
		this.Code = other.Code;
		this.Status = other.Status;
		this.SortIndex = other.SortIndex;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Returns a new currency whose members match this one. With copyAll false, the result has a
    /// separate identity from this instance.
    /// </summary>
    public SysCurrency Clone(bool copyAll = false)
    {
        var clone = new SysCurrency()
        {
			Name = this.Name,
			Code = this.Code,
			Status = this.Status,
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
