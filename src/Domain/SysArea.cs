/*
 * Holds an area record with a name, code, integer status, owning city id and usage text, plus the
 * base type's identity and creation time. CopyFrom and Clone copy the same five fields, one into
 * an existing object and one into a new object; Id and CreatedAt follow only when copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 城区
/// </summary>
public class SysArea :SysAggregateRoot
{
    public const string EntityTargetType = "SysArea";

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
    /// 城市ID
    /// </summary>
    public long CityId { get; set; }
    /// <summary>
    /// 用途
    /// </summary>
    public string Usage { get; set; }



    /// <summary>
    /// Copies all five area fields, including CityId, so the target can move to another city. With
    /// copyAll false, the target keeps its Id and CreatedAt.
    /// </summary>
    public void CopyFrom(SysArea other, bool copyAll = false)
    {
		this.Name = other.Name;
		this.Code = other.Code;
		this.Status = other.Status;
		this.CityId = other.CityId;
		this.Usage = other.Usage;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Produces an independent copy, since its members are strings or value types. Passing copyAll
    /// true also carries Id and CreatedAt, which makes the clone look like the same stored entity.
    /// </summary>
    public SysArea Clone(bool copyAll = false)
    {
        var clone = new SysArea()
        {
			Name = this.Name,
			Code = this.Code,
			Status = this.Status,
			CityId = this.CityId,
			Usage = this.Usage
        };
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
