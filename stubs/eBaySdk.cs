// Stand-in for the eBay .NET SDK, which is not served here, and for eBay's server, which can't be
// reached: only the members that BusinessHelper.GeteBayTime calls. A call without a token is
// refused; otherwise the official time is this machine's current UTC time.
using System;
using eBay.Service.Core.Sdk;

namespace eBay.Service.Core.Sdk
{
    public class ApiCredential
    {
        public string eBayToken { get; set; }
    }

    public class ApiContext
    {
        public ApiCredential ApiCredential { get; set; }

        /// <summary>
        /// Milliseconds.
        /// </summary>
        public int Timeout { get; set; }
    }
}

namespace eBay.Service.Call
{
    public class GeteBayOfficialTimeCall
    {
        private readonly ApiContext context;

        public GeteBayOfficialTimeCall(ApiContext context)
        {
            this.context = context;
        }

        public DateTime GeteBayOfficialTime()
        {
            if (context.ApiCredential == null || string.IsNullOrEmpty(context.ApiCredential.eBayToken))
            {
                throw new InvalidOperationException("eBay refused the call: no token.");
            }
            return DateTime.UtcNow;
        }
    }
}
