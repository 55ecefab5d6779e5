/*
 * Looks up country rows in the main database's CountryInfos table: a full record by two-letter
 * code, a two-letter code by English name, and a Chinese name by two-letter code. Each call opens
 * and disposes its own data context, and only the Chinese-name lookup goes through CacheHelper.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using ZALTALIO.Common;

namespace ZALTALIO.DataAccess
{
	public class Country
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CountryInfo Get(string countryCode)
		{
			CountryInfo result;
			using (ZALTALIODataContext dataContext = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
			{
				// Input is trimmed before comparing; SingleOrDefault gives null when no row
				// matches and throws when several do.
				result = dataContext.CountryInfos.Where((CountryInfo o) => o.TwoLetterISO == countryCode.Trim()).SingleOrDefault<CountryInfo>();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetTwoISOCode(string enCountry)
		{
			if (string.IsNullOrEmpty(enCountry))
			{
				return string.Empty;
			}
			string result;
			using (ZALTALIODataContext dataContext = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
			{
				// FirstOrDefault takes the first matching row's code, or null when no name
				// matches.
				result = dataContext.CountryInfos.Where((CountryInfo o) => o.EnglishName == enCountry.Trim()).Select((CountryInfo o) => o.TwoLetterISO).FirstOrDefault<string>();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetChineseName(string countryCode)
		{
			if (string.IsNullOrEmpty(countryCode))
			{
				return string.Empty;
			}
			// The key uses the untrimmed code, so "US" and "US " get separate cache entries.
			string text = "GET_CHINESENAME_" + countryCode;
			object obj = CacheHelper.Get(text);
			if (obj == null)
			{
				using (ZALTALIODataContext dataContext = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
				{
					obj = dataContext.CountryInfos.Where((CountryInfo o) => o.TwoLetterISO == countryCode.Trim()).Select((CountryInfo o) => o.ChineseName).FirstOrDefault<string>();
					// Misses are not cached, so an unknown code queries the database on every
					// call.
					if (obj != null)
					{
						CacheHelper.Insert(text, obj, TimeSpan.FromMinutes(2.0));
					}
				}
			}
			return (string)obj;
		}
	}
}
