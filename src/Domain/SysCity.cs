/*
 * Holds a city record with code, pinyin, name, integer status, usage scope and the id of its
 * province, plus the base type's identity and creation time. CopyFrom updates an existing city
 * from another, and Clone returns a separate copy. Both handle the same six fields and copy Id and
 * CreatedAt only when copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 城市
/// </summary>
public class SysCity :SysAggregateRoot
{
    public const string EntityTargetType = "SysCity";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 代码
    /// </summary>
    public string Code { get; set; }
    /// <summary>
    /// 拼音
    /// </summary>
    public string PinYin { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 状态
    /// </summary>
    public int Status { get; set; }
    /// <summary>
    /// 用途
    /// </summary>
    public string UsageScope { get; set; }
    /// <summary>
    /// 省份ID
    /// </summary>
    public long ProvinceId { get; set; }



    /// <summary>
    /// Overwrites all six city fields from other, including ProvinceId, so the parent link changes
    /// too. With copyAll false, this city keeps its identity.
    /// </summary>
    public void CopyFrom(SysCity other, bool copyAll = false)
    {
		this.Code = other.Code;
		this.PinYin = other.PinYin;
		this.Name = other.Name;
		this.Status = other.Status;
		this.UsageScope = other.UsageScope;
		this.ProvinceId = other.ProvinceId;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Copies values into a new city; no reference to mutable data is shared. Id and CreatedAt come
    /// across only with copyAll.
    /// </summary>
    public SysCity Clone(bool copyAll = false)
    {
        var clone = new SysCity()
        {
			Code = this.Code,
			PinYin = this.PinYin,
			Name = this.Name,
			Status = this.Status,
			UsageScope = this.UsageScope,
			ProvinceId = this.ProvinceId
        };
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
