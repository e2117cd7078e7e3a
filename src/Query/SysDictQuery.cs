/*
 * Caches dictionaries and dictionary items as two separate full lists, each kept for one hour, and
 * answers lookups by filtering those lists in memory. ClearCache removes both keys, so a change to
 * either table shows up only after it runs or the hour passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sysato.Module.Sys.Domain;
using Moonlit.Caching;
using Moonlit.DependencyInjection;
using Moonlit.Utility;

namespace Sysato.Module.Sys.Query
{
    public class SysDictQuery : ITransientDependency
    {
        private ISysQuery<SysDict> sysDictQuery;
        private ISysQuery<SysDictItem> sysDictItemQuery;

        private IHybridCache cache;

        public SysDictQuery(ISysQuery<SysDict> sysDictQuery, ISysQuery<SysDictItem> sysDictItemQuery, IHybridCache cache)
        {
            this.sysDictQuery = sysDictQuery;
            this.sysDictItemQuery = sysDictItemQuery;
            this.cache = cache;
        }

        static readonly TimeSpan ExpireTime = TimeSpan.FromHours(1);

        /// <summary>
        /// 清除缓存
        /// </summary>
        /// <returns></returns>
        public async Task ClearCache()
        {
            cache.Remove( CacheKeySysDictItemAll);
            cache.Remove(CacheKeySysDictAll);
        }

        const string CacheKeySysDictItemAll = "sys_dict_item:all";
        const string CacheKeySysDictAll = "sys_dict:all";

        /// <summary>
        /// 缓存字典
        /// </summary>
        /// <returns></returns>
        public async Task<List<SysDict>> GetSysDicts()
        {
            return cache.GetOrCreate(CacheKeySysDictAll, s => sysDictQuery.GetQuery().ToList(), ExpireTime);
        }


        public async Task<List<SysDictItem>> GetDictItemsByDictCode(string dictCode)
        {
            var items = await GetDictItems();
            // Filters on each item's own DictCode through EqualsIgnoreCase, whereas GetDictItem
            // compares the dictionary Code with plain ==, so the two lookups can treat letter case
            // differently.
            return items.Where(x => x.DictCode.EqualsIgnoreCase(dictCode)).ToList();
        }

        public async Task<List<SysDictItem>> GetDictItems()
        {
            return cache.GetOrCreate(CacheKeySysDictItemAll,
                s => sysDictItemQuery.GetQuery().OrderBy(x => x.SortIndex).ToList(), ExpireTime);
        }

        public async Task<SysDictItem?> GetDictItem(string dictCode, string value)
        {
            var items = await GetDictItems();
            var dicts = await GetSysDicts();
            // Resolves the code to a dictionary first and then matches items by DictId, not by the
            // item's DictCode; an unknown dictionary code returns null straight away.
            var dict = dicts.FirstOrDefault(x => x.Code == dictCode);
            if (dict == null)
            {
                return null;
            }
            // If a dictionary holds duplicate values, only the first one in SortIndex order is
            // returned.
            return items.FirstOrDefault(x => x.DictId == dict.Id && x.Value == value);
        }
    }
}
