/*
 * Describes a banner entry with a label, image URL, description, position text, link, and three
 * integer fields for link type, scope and status. CopyFrom and Clone move these eight fields
 * between instances. Each of them also carries Id and CreatedAt only when copyAll is set, so by
 * default a copy keeps or gets a separate identity.
 */
using Sysato.Module.Sys.Dtos;

namespace Sysato.Module.Sys.Domain;

/// <summary>
/// 轮播
/// </summary>
public class SysBanner :SysAggregateRoot
{
    public const string EntityTargetType = "SysBanner";

    public override string GetEntityTargetType()
    {
        return EntityTargetType;
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Label { get; set; }
    /// <summary>
    /// 图片URL
    /// </summary>
    public string ImageUrl { get; set; }
    /// <summary>
    /// 描述
    /// </summary>
    public string Desc { get; set; }
    /// <summary>
    /// 位置
    /// </summary>
    public string SortIndex { get; set; }
    /// <summary>
    /// 链接
    /// </summary>
    public string Href { get; set; }
    /// <summary>
    /// 定位类型
    /// </summary>
    public int HrefType { get; set; }
    /// <summary>
    /// 使用范围
    /// </summary>
    public int BannerScope { get; set; }
    /// <summary>
    /// 类型
    /// </summary>
    public int Status { get; set; }



    /// <summary>
    /// Replaces all eight banner fields on this instance. SortIndex is a string here, so it is
    /// copied as text rather than as a number. Id and CreatedAt stay unchanged unless copyAll is
    /// true.
    /// </summary>
    public void CopyFrom(SysBanner other, bool copyAll = false)
    {
		this.Label = other.Label;
		this.ImageUrl = other.ImageUrl;
		this.Desc = other.Desc;
		this.SortIndex = other.SortIndex;
		this.Href = other.Href;
		this.HrefType = other.HrefType;
		this.BannerScope = other.BannerScope;
		this.Status = other.Status;
        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Builds a new banner with the same field values. Sharing strings is harmless because they
    /// cannot change.
    /// </summary>
    public SysBanner Clone(bool copyAll = false)
    {
        var clone = new SysBanner()
        {
			Label = this.Label,
			ImageUrl = this.ImageUrl,
			Desc = this.Desc,
			SortIndex = this.SortIndex,
			Href = this.Href,
			HrefType = this.HrefType,
			BannerScope = this.BannerScope,
			Status = this.Status
        };
        // The clone gets this banner's identity only on request; otherwise it keeps whatever Id
        // and CreatedAt a new instance starts with.
        if (copyAll)
        {
            clone.Id = Id;
            clone.CreatedAt = CreatedAt;
        }
        return clone;
    }
}
