/*
 * Serves currency records from one cached list: GetAll loads every currency ordered by SortIndex
 * into the hybrid cache for one hour, GetByCode searches that list in memory, and ClearCache
 * removes the entry so the next read goes back to the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore.Query;
using Moonlit.Caching;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.Query
{

    public class SysCurrencyQuery:ITransientDependency
    {
        private ISysQuery<SysCurrency> _query;
        private IHybridCache cache;

        public SysCurrencyQuery(ISysQuery<SysCurrency> sysCurrencyQuery, IHybridCache cache)
        {
            this._query = sysCurrencyQuery;
            this.cache = cache;
        }


        public async Task< IList<SysCurrency>> GetAll()
        {
            return await cache.GetOrCreateAsync(GetCacheKey(), async s =>
            {
                return _query.GetQuery().OrderBy(x => x.SortIndex).ToList();
            }, TimeSpan.FromHours(1));
        }

        public async Task<SysCurrency?> GetByCode(string code)
        {
            var all = await GetAll();
            // The match is exact and case-sensitive, and an unknown code gives null rather than an
            // error.
            return all.FirstOrDefault(x => x.Code == code);
        }

        public async Task ClearCache()
        {
              await cache.RemoveAsync(GetCacheKey());
        }

        private string GetCacheKey()
        {
            return "sys_currency:all"; // cache key!
        }
    }

}
