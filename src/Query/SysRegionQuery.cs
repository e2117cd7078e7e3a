/*
 * Provides province, city and area lists, each cached separately for one hour under its own key,
 * and resolves an area upward through its parents. GetProvinceCityAreaId walks from area to city
 * to province by the CityId and ProvinceId links, and loads each list only when the step before it
 * succeeded. None of these methods evicts the keys, so region edits reach readers only once an
 * entry expires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sysato.Module.Sys.Domain;
using Sysato.Module.Sys.IntegratedMessages;
using Moonlit.Caching;
using Moonlit.Cap;
using Moonlit.DependencyInjection;
using Moonlit.Domain.Services;
using Moonlit.Utility;

namespace Sysato.Module.Sys.Query
{
    /// <summary>
    /// 查询服务!
    /// </summary>
    public class SysRegionQuery : IScopedDependency
    {
        private ISysQuery<SysProvince> sysProvinceQuery;
        private ISysQuery<SysCity> sysCityQuery;
        private ISysQuery<SysArea> sysAreaQuery;
        private IHybridCache cache;

        public SysRegionQuery(ISysQuery<SysProvince> sysProvinceQuery, ISysQuery<SysCity> sysCityQuery,
            ISysQuery<SysArea> sysAreaQuery, IHybridCache cache)
        {
            this.sysProvinceQuery = sysProvinceQuery;
            this.sysCityQuery = sysCityQuery;
            this.sysAreaQuery = sysAreaQuery;
            this.cache = cache;
        }

        /// <summary>
        /// Each level has its own key, so the three lists load and expire independently.
        /// </summary>
        const string CacheKeyProvince = "sys_province:all";
        const string CacheKeyCity = "sys_city:all";
        const string CacheKeyArea = "sys_area:all";

        public async Task<List<SysProvince>> GetSysProvinces()
        {
            return cache.GetOrCreate(CacheKeyProvince,
                s => sysProvinceQuery.GetQuery().ToList(), TimeSpan.FromHours(1));
        }

        public async Task<List<SysCity>> GetSysCities()
        {
            return cache.GetOrCreate(CacheKeyCity,
                s => sysCityQuery.GetQuery().ToList(), TimeSpan.FromHours(1));
        }

        public async Task<List<SysArea>> GetSysAreas()
        {
            return cache.GetOrCreate(CacheKeyArea,
                s => sysAreaQuery.GetQuery().ToList(), TimeSpan.FromHours(1));
        }

        /// <summary>
        /// 根据区/县id,获取市，省份
        /// </summary>
        /// <returns></returns>
        public async Task<(SysProvince? , SysCity? , SysArea? )> GetProvinceCityAreaId(long areaId)
        {
            var areas = await GetSysAreas();
            var area = areas.FirstOrDefault(x => x.Id == areaId);
            // Any broken link gives all three as null rather than a partial tuple. For example, an
            // existing area whose city row is missing gives (null, null, null).
            if (area != null)
            {
                var cities = await GetSysCities();
                var city = cities.FirstOrDefault(x => x.Id == area.CityId);
                if (city != null)
                {
                    var provinces = await GetSysProvinces();
                    var province = provinces.FirstOrDefault(x => x.Id == city.ProvinceId);
                    if (province != null)
                    {
                        // The tuple order is province, city, area, the reverse of the lookup
                        // order.
                        return (province, city, area);
                    }
                }
            }
            return (null, null, null);
        }

        public async Task<List<SysArea>> GetAreasByCityId(long cityId)
        {
            // Filters the cached list of all areas, so an unknown cityId gives an empty list.
            return (await GetSysAreas()).Where(x => x.CityId == cityId).ToList();
        }
    }
}
