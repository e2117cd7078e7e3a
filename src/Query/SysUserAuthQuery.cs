/*
 * Resolves lists of permission names for the anonymous role and for a given user, and checks a
 * user's current password. Users are read through SysUserQuery, and roles and permissions through
 * SysRoleQuery and SysPermissionQuery, all injected per scope. A role's permissions come from its
 * comma-separated Permission string. A missing user, a missing role or a disabled role yields an
 * empty list rather than an error, while the password check throws when it fails.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sysato.Module.Sys.Domain;
using Sysato.Module.Sys.Enumerations;
using Microsoft.EntityFrameworkCore;
using Moonlit;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.Query;

public class SysUserAuthQuery : IScopedDependency
{
    private readonly SysUserQuery _sysUserQuery;
    private readonly SysRoleQuery _sysRoleQuery;
    private readonly SysPermissionQuery _sysPermissionQuery;
    
    public SysUserAuthQuery(SysUserQuery sysUserQuery, SysRoleQuery sysRoleQuery, SysPermissionQuery sysPermissionQuery)
    {
        _sysUserQuery = sysUserQuery;
        _sysRoleQuery = sysRoleQuery;
        _sysPermissionQuery = sysPermissionQuery;
    }
    
    //获取匿名用户权限
    public async Task<IList<string>> GetPermissionsByAnonymous()
    {
        var role = await _sysRoleQuery.GetAnonymous();
        if (role == null)  
            return new List<string>();
        //如果角色被禁用
        if (!role.IsEnabled)    
            return new List<string>();
        
        // A null Permission becomes an empty string, and splitting that yields one empty entry, so
        // a role with no permissions returns a one-element list.
        return (role.Permission ?? "").Split(",").ToList();
    }
    
    //验证当前密码
    public async Task<bool> ValidateCurrentPassword(long currentUserId, string password)
    {
        if (string.IsNullOrEmpty(password))
        {
            throw new MoonlitValidationException("密码不能为空");
        }

        // The lookup goes through SysUserQuery, so the user may come from its one-hour cache
        // instead of the database.
        var user = await _sysUserQuery.GetSysUser(currentUserId);
        if (user == null)
        {
            throw new MoonlitValidationException("无法获取当前用户信息!");
        }
        
        // The supplied password is hashed by the user and compared with the stored hash, or with
        // the legacy SHA-256 hash of a password stored before PBKDF2; a mismatch throws rather
        // than returning false, so this method only ever returns true.
        if (user.HashPassword(password) != user.Password && user.LegacyHashPassword(password) != user.Password)
        {
            throw new MoonlitValidationException("密码错误");
        }
        
        
        return true;
    }

    //通过 userId 获取用户权限
    public async Task<IList<string>> GetPermissionsByUserId(long userId)
    {
        //系统中默认的 Admin 是拥有全部权限的
        if (userId == 1)
        {
            // Loads every permission and keeps the names of those with Type 2; permissions of
            // other types are left out even for this user.
            return (await _sysPermissionQuery.GetAll())
                .Where(x => x.Type == 2).Select(x => x.Name)
                .ToList();
        }

        var user = await _sysUserQuery.GetSysUser(userId);
        
        //无角色用户没有任何权限
        if (user == null || !user.RoleId.HasValue || user.RoleId == 0 || user.Status != (int)SysNormalStatus.Enabled)
            return new List<string>();
        
        // RoleId is known to have a value here, because the check above already returned when it
        // was null or zero.
        var role = await _sysRoleQuery.GetSysRole(user.RoleId.Value);
        
        if (role == null)
        {
            return new List<string>();
        }
        
        //如果角色被禁用
        if (!role.IsEnabled)
        {
            return new List<string>();
        }
        
        return (role.Permission ?? "").Split(",").ToList();
    }
}
