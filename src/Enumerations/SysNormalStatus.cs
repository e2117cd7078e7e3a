/*
 * An enabled/disabled status enumeration under the dictionary code sys_normal_status, where
 * Enabled is id 0 and Disabled is id 1. SysUserAuthQuery compares a user's Status against Enabled.
 */
using System.ComponentModel.DataAnnotations;
using Moonlit;
using Moonlit.Domain;

namespace Sysato.Module.Sys.Enumerations;

[TypeAlias("SysNormalStatus")]
[Display(Name = "启用状态")]
public class SysNormalStatus : Enumeration
{
    public const string DictCode = "sys_normal_status";
    
    public SysNormalStatus(int id, string name) : base(id, name)
    {
    }
    
    [DictItem("default")]
    public static SysNormalStatus Enabled = new SysNormalStatus(0, "启用");
        
    [DictItem("danger")]
    public static SysNormalStatus Disabled = new SysNormalStatus(1, "禁用");
        
}
