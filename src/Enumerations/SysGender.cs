/*
 * A gender enumeration under the dictionary code sys_gender, with Male as id 1 and Female as id 2,
 * each paired with a display name.
 */
using System.ComponentModel.DataAnnotations;
using Moonlit;
using Moonlit.Domain;

namespace Sysato.Module.Sys.Enumerations;

[TypeAlias("SysGender")]
[Display(Name = "性别")]
public class SysGender : Enumeration
{
    public const string DictCode = "sys_gender";
    
    public SysGender(int id, string name) : base(id, name)
    {
    }
    
    [DictItem("default")]
    public static SysGender Male = new SysGender(1, "男");
    
    [DictItem("default")]
    public static SysGender Female = new SysGender(2, "女");
}
