// Stand-in for the licence server, which can't be had here. It always refuses, so no copy is
// registered and GetDateRegistered gives null.
using System;

namespace ZALTALIO.Security
{
    public class License
    {
        /// <summary>
        /// The date on which this copy was registered, as the licence server confirms it; null
        /// when it does not.
        /// </summary>
        public static DateTime? GetDateRegistered()
        {
            return null;
        }
    }
}
