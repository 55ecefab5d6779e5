/*
 * Looks up country records in the main database by two-letter ISO code or by English name,
 * trimming each input before comparing. Each call opens and disposes its own data context, built
 * from the configured connection string. Only the Chinese-name lookup uses the cache: each code
 * gets its own key, and a found name is kept for two minutes.
 */
using System;
using System.Linq;
using ZALTALIO.Common;
using ZALTALIO.Config;

namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// 国家的查询方法
    /// </summary>
    public class Country
    {
        /// <summary>
        /// 获取国家信息
        /// </summary>
        /// <param name="countryCode">国家代码</param>
        public static CountryInfo Get(string countryCode)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // SingleOrDefault yields null when no row matches and throws when several rows
                // share the code.
                var result = db.CountryInfos.Where(c => c.TwoLetterISO == countryCode.Trim()).SingleOrDefault();
                return result;
            }
        }
        /// <summary>
        /// 根据国家二级代码获取【英文】国家名称
        /// </summary>
        /// <param name="twoISOCode">twoISOCode</param>
        public static string GetCountryName(string twoISOCode)
        {
            // Null or empty input returns an empty string without querying, while a code that
            // matches no row returns null from FirstOrDefault.
            if (string.IsNullOrEmpty(twoISOCode)) { return string.Empty; }
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var result = db.CountryInfos.Where(c => c.TwoLetterISO == twoISOCode.Trim()).Select(r => r.EnglishName).FirstOrDefault();
                return result;
            }
        }
        /// <summary>
        /// 根据国家【英文】名称获取二级代码
        /// </summary>
        public static string GetTwoISOCode(string enCountry)
        {
            if (string.IsNullOrEmpty(enCountry)) { return string.Empty; }
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var result = db.CountryInfos.Where(c => c.EnglishName == enCountry.Trim()).Select(r => r.TwoLetterISO).FirstOrDefault();
                return result;
            }
        }
        /// <summary>
        /// 根据国家二级码代获取【中文】国家名称
        /// </summary>
        /// <param name="countryCode">国家代码</param>
        public static string GetChineseName(string countryCode)
        {
            if (string.IsNullOrEmpty(countryCode)) { return string.Empty; }
            // The key uses the untrimmed code, so "CN" and " CN" get separate cache entries even
            // though both query the same row.
            string cacheKey = "ZALTALIO_CountryInfo_" + countryCode;
            object result = CacheHelper.Get(cacheKey);
            if (result == null)
            {
                using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
                {
                    result = db.CountryInfos.Where(c => c.TwoLetterISO == countryCode.Trim()).Select(r => r.ChineseName).FirstOrDefault();
                    // Misses are not cached, so an unknown code queries the database on every
                    // call.
                    if (result != null)
                        CacheHelper.Insert(cacheKey, result, TimeSpan.FromMinutes(2));                    
                }
            }
            return (string)result;
        }
    }
}
