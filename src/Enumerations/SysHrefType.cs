/*
 * A link-type enumeration under the dictionary code sys_href_type, with three fixed instances that
 * each pair an id with a display name.
 */
using System.ComponentModel.DataAnnotations;
using Moonlit;
using Moonlit.Domain;

namespace Sysato.Module.Sys.Enumerations;

[TypeAlias("SysHrefType")]
[Display(Name = "链接类型")]
public class SysHrefType : Enumeration
{
    public const string DictCode = "sys_href_type";
    
    public SysHrefType(int id, string name) : base(id, name)
    {
    }
    
    [DictItem("default")]
    public static SysHrefType None = new SysHrefType(0, "无跳转");
    
    [DictItem("default")]
    public static SysHrefType Url = new SysHrefType(1, "网页链接");
    
    [DictItem("default")]
    public static SysHrefType Miniprog = new SysHrefType(2, "小程序");
}
