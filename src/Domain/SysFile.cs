/*
 * Describes a stored file with a name, bucket, numeric type, extension, owning file group id and
 * URL, plus identity and creation time from the base type. CopyFrom and Clone copy these six
 * fields, one onto an existing object and one into a new one. Both carry Id and CreatedAt only
 * when copyAll is true.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 文件主记录
/// </summary>
public class SysFile :SysAggregateRoot
{
    public const string EntityTargetType = "SysFile";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 文件名
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// bucket名
    /// </summary>
    public string Bucket { get; set; }
    /// <summary>
    /// 文件类型
    /// </summary>
    public long Type { get; set; }
    /// <summary>
    /// 扩展名
    /// </summary>
    public string Ext { get; set; }
    /// <summary>
    /// 文件组ID
    /// </summary>
    public long FileGroupId { get; set; }
    /// <summary>
    /// 文件URL
    /// </summary>
    public string Url { get; set; }



    /// <summary>
    /// Replaces all six file fields, including FileGroupId, so the target's group link follows the
    /// source. The target's identity is kept unless copyAll is true.
    /// </summary>
    public void CopyFrom(SysFile other, bool copyAll = false)
    {
		this.Name = other.Name;
		this.Bucket = other.Bucket;
		this.Type = other.Type;
		this.Ext = other.Ext;
		this.FileGroupId = other.FileGroupId;
		this.Url = other.Url;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Builds a separate file object with matching values; Type and FileGroupId are copied as long
    /// values. Identity is copied only with copyAll.
    /// </summary>
    public SysFile Clone(bool copyAll = false)
    {
        var clone = new SysFile()
        {
			Name = this.Name,
			Bucket = this.Bucket,
			Type = this.Type,
			Ext = this.Ext,
			FileGroupId = this.FileGroupId,
			Url = this.Url
        };
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
