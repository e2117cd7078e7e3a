/*
 * Caches roles one per key, each for one hour: each role by its id, and the role whose Code is
 * "anonymous" under a separate key. RemoveCache evicts both the given role's entry and the
 * anonymous entry, so a call for any role also refreshes the anonymous role.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Sysato.AspNetCore;
using Sysato.AspNetCore.Authorization;
using Sysato.Module.Sys.Domain;
using Moonlit.Caching;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.Query
{
    public class SysRoleQuery : IScopedDependency
    {
        private ISysQuery<SysRole> query;
        private IHybridCache cache;

        public SysRoleQuery(ISysQuery<SysRole> sysRoleQuery, IHybridCache cache)
        {
            query = sysRoleQuery;
            this.cache = cache;
        }

        /// <summary>
        /// For example, role 42 is cached under "sys_role:42".
        /// </summary>
        private string GetRoleCacheKey(long roleId) => $"sys_role:{roleId}";
        private string GetAnonymousCacheKey() => $"sys_role:anonymous";

        /// <summary>
        /// 获取角色
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public async Task<SysRole?> GetSysRole(long? roleId)
        {
            // Null and 0 both mean "no role" and return null without touching the cache or the
            // database.
            if (roleId == null || roleId == 0)
                return null;
            return await cache.GetOrCreateAsync(GetRoleCacheKey(roleId.Value), async s =>
            {
                return query.GetQuery().FirstOrDefault(x => x.Id == roleId);
            }, TimeSpan.FromHours(1));
        }

        /// <summary>
        /// 匿名用户角色
        /// </summary>
        /// <returns></returns>
        public async Task<SysRole?> GetAnonymous()
        {
            return await cache.GetOrCreateAsync(GetAnonymousCacheKey(), async s =>
            {
                return query.GetQuery().FirstOrDefault(x=>x.Code=="anonymous");
            }, TimeSpan.FromHours(1));
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public async Task RemoveCache(long roleId)
        {
            // Both removals run on every call, even when roleId is not the anonymous role, because
            // the anonymous entry is kept under its own key.
            await cache.RemoveAsync(GetRoleCacheKey(roleId));
            await cache.RemoveAsync(GetAnonymousCacheKey());
        }
    }
}
