/*
 * A file-type enumeration under the dictionary code sys_file_type, holding three fixed instances
 * that each pair an id with a display name.
 */
using System.ComponentModel.DataAnnotations;
using Moonlit;
using Moonlit.Domain;

namespace Sysato.Module.Sys.Enumerations;


[TypeAlias("SysFileType")]
[Display(Name = "链接类型")]
public class SysFileType : Enumeration
{
    public const string DictCode = "sys_file_type";
    public SysFileType(int id, string name) : base(id, name)
    {
    }
    
    [DictItem("default")]
    public static SysFileType Image = new SysFileType(1, "图片");
    
    [DictItem("default")]
    public static SysFileType Video = new SysFileType(2, "视频");
    
    /// <summary>
    /// Other uses id 99, which leaves a gap after ids 1 and 2.
    /// </summary>
    [DictItem("default")]
    public static SysFileType Other = new SysFileType(99, "其它");
}
