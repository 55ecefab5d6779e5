namespace ZALTALIO.Config
{
    /// <summary>
    /// Web addresses the program reads from WebsiteUrlInfo.config.
    /// </summary>
    public class WebsiteUrlInfo
    {
        /// <summary>
        /// A page whose body is the current UTC time as text.
        /// </summary>
        public string WebSiteClockUrl { get; set; }
    }
}
