/*
 * Keeps the whole permission table in the hybrid cache under one fixed key for one hour. GetAll
 * loads it unfiltered and unordered on a miss, and RemoveCache evicts it so the next GetAll reads
 * the database again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sysato.AspNetCore;
using Sysato.Module.Sys.Domain;
using Moonlit.Caching;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.Query
{
    public class SysPermissionQuery : IScopedDependency
    {
        private ISysQuery<SysPermission> query;
        private IHybridCache cache;

        public SysPermissionQuery(ISysQuery<SysPermission> sysPermissionQuery, IHybridCache cache)
        {
            query = sysPermissionQuery;
            this.cache = cache;
        }

        private string GetCacheKey() => $"sys_permission:all";

        public async Task<List<SysPermission>> GetAll()
        {
            return await cache.GetOrCreateAsync(GetCacheKey(), async s =>
            {
                // Every row is loaded into memory, and callers filter the list themselves.
                return query.GetQuery().ToList();
            }, TimeSpan.FromHours(1));
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        /// <returns></returns>
        public async Task RemoveCache()
        {
            await cache.RemoveAsync(GetCacheKey());
        }
    }
}
