/*
 * Declares banner scope as an Enumeration marked with Dict and keyed by sys_banner_scope; it
 * defines no static values of its own.
 */
using System.ComponentModel.DataAnnotations;
using Moonlit;
using Moonlit.Domain;

namespace Sysato.Module.Sys.Enumerations;

[TypeAlias("SysBannerScope")]
[Dict]
[Display(Name = "广告位范围")]
public class SysBannerScope : Enumeration
{
    public const string DictCode = "sys_banner_scope";
    
    public SysBannerScope(int id, string name) : base(id, name)
    {
    }
}
