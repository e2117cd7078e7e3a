/*
 * A menu-type enumeration under the dictionary code sys_menu_type, with three fixed instances
 * numbered 1 to 3 in the order they are declared.
 */
using System.ComponentModel.DataAnnotations;
using Moonlit;
using Moonlit.Domain;

namespace Sysato.Module.Sys.Enumerations;

[TypeAlias("SysMenuType")]
[Display(Name = "菜单类型")]
public class SysMenuType : Enumeration
{
    public const string DictCode = "sys_menu_type";
    
    public SysMenuType(int id, string name) : base(id, name)
    {
    }
    
    [DictItem("default")]
    public static SysMenuType Directory = new SysMenuType(1, "目录");
    
    [DictItem("default")]
    public static SysMenuType Page = new SysMenuType(2, "页面");

    [DictItem("default")]
    public static SysMenuType LayoutPage = new SysMenuType(3, "布局页面");
}
