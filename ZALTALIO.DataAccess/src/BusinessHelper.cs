/*
 * Supplies a current time to the rest of the program and uses it to adjust order numbers.
 * GeteBayTime calls eBay's official-time service with the linked shop's token. GetOnlineTime tries
 * a chain of web clock sources and ends with GeteBayTime. ComputeMonthlyOrderNumber compares
 * GetOnlineTime with the license registration date. Each time method caches its local-time result
 * in CacheHelper for two minutes under its own key and returns DateTime.MinValue when no time
 * could be found, so callers must read MinValue as "unknown".
 */
namespace ZALTALIO.DataAccess
{
    using eBay.Service.Call;
    using eBay.Service.Core.Sdk;
    using ZALTALIO.Common;
    using ZALTALIO.Config;
    using ZALTALIO.Security;
    using System;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Xml;

    public class BusinessHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime GeteBayTime()
        {
            string key = "eBayTime";
            // A missing entry, or a cached object that isn't a DateTime, gives null and forces a
            // fresh lookup.
            DateTime? nullable = CacheHelper.Get(key) as DateTime?;
            if (nullable.HasValue)
            {
                return nullable.Value;
            }
            ShopInfo info = Shop.GeteBayLinkedShop();
            // Without a linked shop there is no token, so no call is made and MinValue is
            // returned.
            if (info != null)
            {
                GeteBayOfficialTimeCall call;
                ApiContext context = new ApiContext();
                context.ApiCredential = new ApiCredential();
                context.ApiCredential.eBayToken = info.Token;
                context.Timeout = 3 * 60000;
                call = new GeteBayOfficialTimeCall(context);
                try
                {
                    nullable = (DateTime?) call.GeteBayOfficialTime();
                }
                catch (Exception exception)
                {
                    // A failed call is logged and turned into null, so the caller sees MinValue
                    // rather than an exception.
                    Logger.Trace(exception);
                    nullable = null;
                }
                // Passes only for a value that is present and not MinValue; a null has
                // GetValueOrDefault() equal to MinValue and fails.
                if (((nullable.HasValue && !nullable.HasValue) ? true : (nullable.GetValueOrDefault() != DateTime.MinValue)))
                {
                    // The value is converted to local time before caching, so cache hits and fresh
                    // results look the same.
                    DateTime localTime = nullable.Value.ToLocalTime();
                    CacheHelper.Insert(key, localTime, TimeSpan.FromMinutes(2));
                    return localTime;
                }
            }
            return DateTime.MinValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime GetOnlineTime()
        {
            string key = "CurrentUTCDateTime";
            DateTime? nullable = CacheHelper.Get(key) as DateTime?;
            if (nullable.HasValue)
            {
                return nullable.Value;
            }
            // First clock source; its response body is parsed as a date string.
            string requestUriString = "http://www.watchcount.com/capture/reportclock.php";
            using (WebClient client = new WebClient())
            {
                try
                {
                    string str3 = client.DownloadString(requestUriString);
                    // An empty body leaves the value null without trying the other sources,
                    // because the fallbacks run only when a download or parse throws.
                    if (!string.IsNullOrEmpty(str3))
                    {
                        nullable = new DateTime?(Convert.ToDateTime(str3));
                    }
                }
                catch
                {
                    // Second source, reached only when the first one throws; it returns XML with a
                    // local time and an hour offset.
                    requestUriString = "http://api.geonames.org/timezone?lat=39.832066&lng=116.451979&username=YOUR_GEONAMES_USERNAME";
                    try
                    {
                        using (Stream stream = client.OpenRead(requestUriString))
                        {
                            XmlDocument document = new XmlDocument();
                            // Stops the XML loader from resolving external resources while it
                            // parses the response.
                            document.XmlResolver = null;
                            document.Load(stream);
                            XmlNode node = document.SelectSingleNode("geonames");
                            XmlNode node2 = node.SelectSingleNode("timezone");
                            DateTime time = DateTime.Parse(node2.SelectSingleNode("time").InnerText);
                            double num = double.Parse(node2.SelectSingleNode("rawOffset").InnerText);
                            // Subtracting the raw offset turns the reported local time into UTC.
                            // For example, a time of 20:00 with rawOffset 8 gives 12:00, which is
                            // then stamped as Utc.
                            DateTime time3 = time.AddHours(-num);
                            DateTime utcDate = new DateTime(time3.Ticks, DateTimeKind.Utc);
                            nullable = new DateTime?(utcDate);
                        }
                    }
                    catch
                    {
                        try
                        {
                            // Third source, a clock address read from the website configuration.
                            WebsiteUrlInfo info = ConfigManager.LoadConfig<WebsiteUrlInfo>();
                            string str7 = client.DownloadString(info.WebSiteClockUrl);
                            if (!string.IsNullOrEmpty(str7))
                            {
                                nullable = new DateTime?(Convert.ToDateTime(str7));
                            }
                        }
                        catch
                        {
                            // Last resort. GeteBayTime already returns local time or MinValue, and
                            // MinValue fails the check below.
                            nullable = new DateTime?(GeteBayTime());
                        }
                    }
                }
            }
            if (((nullable.HasValue && !nullable.HasValue) ? true : (nullable.GetValueOrDefault() != DateTime.MinValue)))
            {
                // Values from Convert.ToDateTime have Unspecified kind, and ToLocalTime treats
                // that as UTC. A Local value from GeteBayTime comes back unchanged.
                DateTime localTime = nullable.Value.ToLocalTime();
                CacheHelper.Insert(key, localTime, TimeSpan.FromMinutes(2));
                return localTime;
            }
            return DateTime.MinValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long ComputeMonthlyOrderNumber(long rawNumber)
        {
            DateTime? dateRegistered = License.GetDateRegistered();
            // The number is left unchanged when the license has no registration date or that date
            // is MinValue.
            if (dateRegistered.HasValue)
            {
                DateTime? nullable = dateRegistered;
                if (((nullable.HasValue && !nullable.HasValue) ? true : (nullable.GetValueOrDefault() != DateTime.MinValue)))
                {
                    DateTime onlineTime = GetOnlineTime();
                    // A failed lookup returns MinValue, which is year 1, so it won't match a real
                    // registration month.
                    if ((onlineTime.Year == dateRegistered.Value.Year) && (onlineTime.Month == dateRegistered.Value.Month))
                    {
                        // In the registration month the number is doubled, so 50 becomes 100. In
                        // any other month it is returned as given.
                        rawNumber += rawNumber;
                    }
                }
            }
            return rawNumber;
        }
    }
}
