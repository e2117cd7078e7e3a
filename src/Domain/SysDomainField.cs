/*
 * Holds a field definition with a name, a domain string, a module, and the numeric DomainId of the
 * definition it belongs to, plus the base type's identity and creation time. CopyFrom and Clone
 * copy all four fields, and they copy Id and CreatedAt only when copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 实体/聚合定义表属性
/// </summary>
public class SysDomainField :SysAggregateRoot
{
    public const string EntityTargetType = "SysDomainField";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 属性名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 域
    /// </summary>
    public string Domain { get; set; }
    /// <summary>
    /// 模块
    /// </summary>
    public string Module { get; set; }
    /// <summary>
    /// 所属实体ID
    /// </summary>
    public long DomainId { get; set; }



    /// <summary>
    /// Copies both Domain and DomainId, so the text and the numeric link move together. The target
    /// keeps its identity unless copyAll is true.
    /// </summary>
    public void CopyFrom(SysDomainField other, bool copyAll = false)
    {
		this.Name = other.Name;
		this.Domain = other.Domain;
		this.Module = other.Module;
		this.DomainId = other.DomainId;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Creates an independent copy of the four fields. Set copyAll to also reproduce Id and
    /// CreatedAt.
    /// </summary>
    public SysDomainField Clone(bool copyAll = false)
    {
        var clone = new SysDomainField()
        {
			Name = this.Name,
			Domain = this.Domain,
			Module = this.Module,
			DomainId = this.DomainId
        };
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
