using System.Collections.Generic;

namespace ZALTALIO.DataAccess
{
    public partial class OrderInfo
    {
        /// <summary>
        /// Not stored: the order's items, attached by Order.GetList with depth 1.
        /// </summary>
        public IList<OrderDetailInfo> AttachedOrderItems { get; set; }
    }
}
