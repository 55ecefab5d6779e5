using System;

namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// A date range; either end may be open.
    /// </summary>
    public class TimeRange
    {
        public DateTime? TimeFrom { get; set; }
        public DateTime? TimeTo { get; set; }
    }
}
