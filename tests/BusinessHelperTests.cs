using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Caching;
using System.Text;
using System.Threading;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    /// <summary>
    /// Runs a small HTTP server on loopback port 8080 and makes it the default proxy, so every web
    /// clock request the code under test sends is answered here. Dispose puts the saved proxy back.
    /// </summary>
    public class BusinessHelperTests : IDisposable
    {
        const int Port = 8080;
        readonly IWebProxy savedProxy = WebRequest.DefaultWebProxy;
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
        /// <summary>
        /// Volatile because the Serve thread reads these while the test thread sets them. Null
        /// makes the server answer 500 for that source.
        /// </summary>
        volatile string watchcount, geonames, clock;

        public BusinessHelperTests()
        {
            TestDatabase.Create();
            ClearCache();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
            // Lets each new test instance bind the same port right after the previous listener
            // stopped.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
            WebRequest.DefaultWebProxy = savedProxy;
            ClearCache();
        }

        static void ClearCache()
        {
            MemoryCache.Default.Remove("CurrentUTCDateTime");
            MemoryCache.Default.Remove("eBayTime");
        }

        void Serve()
        {
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        var reader = new StreamReader(stream);
                        // The second token of the request line is the target. Through a proxy that
                        // is the full URL, which is why it is matched by substring.
                        string target = reader.ReadLine().Split(' ')[1];
                        // Skips the headers up to the blank line that ends them.
                        while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                        string body = target.Contains("watchcount") ? watchcount : target.Contains("geonames") ? geonames : target.EndsWith("/clock") ? clock : null;
                        byte[] content = Encoding.UTF8.GetBytes(body ?? "");
                        byte[] head = Encoding.ASCII.GetBytes((body == null ? "HTTP/1.1 500 Error" : "HTTP/1.1 200 OK") + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(content, 0, content.Length);
                    }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Expected values are given in UTC and converted to local time. For example, Local(10) is
        /// 10:30 UTC shown as local.
        /// </summary>
        static DateTime Local(int hour)
        {
            return new DateTime(2024, 5, 1, hour, 30, 0, DateTimeKind.Utc).ToLocalTime();
        }

        [Fact]
        public void TakesTheFirstClockAndCachesIt()
        {
            watchcount = "2024-05-01 10:30:00";
            // The other sources are an hour later, so the result shows which source was taken.
            geonames = clock = "2024-05-01 11:30:00";
            Assert.Equal(Local(10), BusinessHelper.GetOnlineTime());
            // With every source down the same value still comes back, so it must come from the
            // cache.
            watchcount = geonames = clock = null;
            Assert.Equal(Local(10), BusinessHelper.GetOnlineTime());
        }

        [Fact]
        public void FallsBackToGeonamesThenTheClockSetting()
        {
            // 14:30 minus rawOffset 2 gives 12:30 UTC, which is Local(12).
            geonames = "<geonames><timezone><time>2024-05-01 14:30</time><rawOffset>2</rawOffset></timezone></geonames>";
            clock = "2024-05-01 09:30:00";
            Assert.Equal(Local(12), BusinessHelper.GetOnlineTime());
            // Without this the cached geonames result would be returned again.
            ClearCache();
            geonames = null;
            Assert.Equal(Local(9), BusinessHelper.GetOnlineTime());
        }

        [Fact]
        public void UseseBayTimeWhenNoWebClockAnswers()
        {
            // No web clock answers and no eBay shop exists, so the result is MinValue.
            Assert.Equal(DateTime.MinValue, BusinessHelper.GetOnlineTime());
            int source = new OrderSource().Insert(new OrderSourceInfo { Code = OrderSourceCode.EBay });
            new Shop().Insert(new ShopInfo { ShopCode = "E", OrderSourceID = source, Enabled = true, Token = "token", TokenHardExpirationTime = DateTime.Now.AddDays(30) });
            Assert.InRange(BusinessHelper.GetOnlineTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void UnregisteredCopyKeepsTheMonthlyNumber()
        {
            Assert.Equal(40, BusinessHelper.ComputeMonthlyOrderNumber(40));
        }
    }
}
