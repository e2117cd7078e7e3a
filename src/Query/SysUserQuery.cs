/*
 * Loads a SysUser by id through a per-user hybrid cache entry that is held for one hour, and lets
 * callers evict that entry after they change the user.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Moonlit.Caching;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.Query;

public class SysUserQuery : IScopedDependency
{
    private readonly ISysQuery<SysUser> _sysUserQuery;
    private readonly IHybridCache _cache;
    
    public SysUserQuery(ISysQuery<SysUser> sysUserQuery, IHybridCache cache)
    {
        _sysUserQuery = sysUserQuery;
        _cache = cache;
    }

    private string GetUserCacheKey(long userId)
    {
        return "sys_user:" + userId;
    }
    
    //获取用户
    public async Task<SysUser> GetSysUser(long userId)
    {
        return await _cache.GetOrCreateAsync(GetUserCacheKey(userId), async s =>
        {
            // The query runs synchronously with FirstOrDefault inside the async factory, and it
            // yields null when no user has this id.
            return _sysUserQuery.GetQuery().FirstOrDefault(x => x.Id == userId);
        }, TimeSpan.FromHours(1.0));
    }
    
    public async Task RemoveCache(long id)
    {
        await _cache.RemoveAsync(GetUserCacheKey(id));
    }
}
