/*
 * Reads key/value settings from one list cached for one hour and converts single values on demand.
 * Get builds a dictionary from that list on each call and returns the stored value or the given
 * default, or it throws a validation exception. GetInt32 and GetDecimal go through Get and parse
 * its string, and ClearCache evicts the list so the next read reloads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Moonlit;
using Moonlit.Caching;
using Moonlit.DependencyInjection;
using Moonlit.Utility;

namespace Sysato.Module.Sys.Query
{
    public class SysSettingQuery : IScopedDependency
    {
        private ISysQuery<SysSetting> query;
        private IHybridCache cache;

        public SysSettingQuery(ISysQuery<SysSetting> sysSettingQuery, IHybridCache cache)
        {
            query = sysSettingQuery;
            this.cache = cache;
        }

        private static readonly TimeSpan ExpiredTime = TimeSpan.FromHours(1);

        private const string CacheKey = "sys_setting:all";

        /// <summary>
        /// 清除缓存
        /// </summary>
        /// <returns></returns>
        public async Task ClearCache()
        {
            cache.Remove(CacheKey);
        }


        public async Task<String> Get(string key, string? defaultValue = null)
        {
            var all = await GetCache();
            // ToDictionary throws if two settings share a Key, so keys must be unique in the
            // table.
            var dict = all.ToDictionary(x => x.Key, x => x.Value);
            if (!dict.TryGetValue(key, out var value))
            {
                // A null default marks the setting as required, so a missing key throws instead of
                // returning.
                if (defaultValue == null)
                {
                    throw new MoonlitValidationException("系统设置中不包含" + key);
                }

                return defaultValue;
            }

            return value;
        }

        private async Task<List<SysSetting>> GetCache()
        {
            return await cache.GetOrCreateAsync(CacheKey, async s => query.GetQuery().ToList(), ExpiredTime);
        }

        public async Task<int?> GetInt32(string key, int? defaultValue = null)
        {
            var value = await Get(key, defaultValue?.ToString());
            // A blank stored value gives null even when a default is passed, because the default
            // is used only for missing keys.
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            // Convert.ToInt32 throws on text that is not a number. For example, defaultValue 5
            // passes "5" to Get, which parses back to 5 if the key is absent.
            return Convert.ToInt32(value);
        }

        public async Task<decimal?> GetDecimal(string key, decimal? defaultValue = null)
        {
            var value = await Get(key, defaultValue?.ToString());
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// 获取所有配置
        /// </summary>
        /// <returns></returns>
        public async Task<List<SysSetting>> GetAll()
        {
            return await GetCache();
        }
    }
}
