/*
 * Holds a domain definition made of a name and a module, plus identity and creation time from the
 * base type. CopyFrom and Clone copy these two fields, and copy Id and CreatedAt only when copyAll
 * is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 实体/聚合定义表
/// </summary>
public class SysDomain :SysAggregateRoot
{
    public const string EntityTargetType = "SysDomain";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 实体/聚合名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 模块
    /// </summary>
    public string Module { get; set; }



    /// <summary>
    /// Replaces Name and Module. Id and CreatedAt stay as they are unless copyAll is true.
    /// </summary>
    public void CopyFrom(SysDomain other, bool copyAll = false)
    {
		this.Name = other.Name;
		this.Module = other.Module;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Returns a new instance with the same name and module. When copyAll is false, it does not
    /// share this instance's identity.
    /// </summary>
    public SysDomain Clone(bool copyAll = false)
    {
        var clone = new SysDomain()
        {
			Name = this.Name,
			Module = this.Module
        };
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
