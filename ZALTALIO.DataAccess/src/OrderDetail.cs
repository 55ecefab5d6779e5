namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// Data access for order items.
    /// </summary>
    public class OrderDetail
    {
        /// <summary>
        /// Stores the item as an item of the order and returns its new ID.
        /// </summary>
        public int Insert(OrderInfo oOrderInfo, OrderDetailInfo oOrderDetailInfo)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                oOrderDetailInfo.OrderID = oOrderInfo.OrderID;
                ctx.OrderDetailInfos.AddObject(oOrderDetailInfo);
                ctx.SaveChanges();
                return oOrderDetailInfo.OrderDetailID;
            }
        }
    }
}
