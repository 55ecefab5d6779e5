using System;
using System.Runtime.Caching;

namespace ZALTALIO.Common
{
    /// <summary>
    /// Process-wide cache over the framework's default memory cache. Entries expire a fixed time
    /// after they are inserted.
    /// </summary>
    public class CacheHelper
    {
        /// <summary>
        /// Null when the key is absent or its entry has expired.
        /// </summary>
        public static object Get(string key)
        {
            return MemoryCache.Default.Get(key);
        }

        public static void Insert(string key, object value, TimeSpan duration)
        {
            MemoryCache.Default.Set(key, value, DateTimeOffset.Now.Add(duration));
        }
    }
}
