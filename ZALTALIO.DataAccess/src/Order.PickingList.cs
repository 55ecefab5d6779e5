/*
 * Builds a picking list. Order detail lines awaiting shipment are filtered to an optional time
 * window on a caller-named column and, if given, to orders using the listed shipping methods. The
 * remaining lines are summed by product code into one quantity per SKU. Every step composes a
 * single query on one data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Linq.Dynamic;

using ZALTALIO.Common;
using ZALTALIO.Config;
using ZALTALIO.DataAccess;

namespace ZALTALIO.DataAccess
{
    public partial class Order
    {

        /// <summary>
        /// periorName is placed as text into the dynamic filter strings, so it must name a property
        /// of OrderDetailInfo; a null or empty shippingMethodIDs list means no shipping-method
        /// filter.
        /// </summary>
        public List<PickingListItemInfo> GetPickingList(List<int> shippingMethodIDs, string periorName, TimeRange perior)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                string timeFromCondition = string.Empty;
                if (perior != null && perior.TimeFrom != null)
                {
                    // Both conditions use parameter @0 because each is applied in its own Where
                    // call with a single argument.
                    timeFromCondition = string.Format("{0} >= @0", periorName);
                }
                string timeToCondition = string.Empty;
                // End date is inclusive: a day is added to a copy of the range and the bound below
                // is strict, so TimeTo 5 May keeps lines before 6 May 00:00.
                if (perior != null && perior.TimeTo != null)
                    perior = new TimeRange { TimeFrom = perior.TimeFrom, TimeTo = perior.TimeTo.Value.AddDays(1) };
                if (perior != null && perior.TimeTo != null)
                {
                    timeToCondition = string.Format("{0} < @0", periorName);
                }
                IQueryable<OrderDetailInfo> odiList 
                    = ctx.OrderDetailInfos.Where(itemOdi => itemOdi.Status == (int)OrderStatusCode.AwaitingShipment);


                if (perior != null)
                {
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                        EnsureProperty(odiList, periorName, "periorName");
                    if (perior.TimeFrom != null)
                        odiList = odiList.Where(timeFromCondition, perior.TimeFrom);
                    if (perior.TimeTo != null)
                        odiList = odiList.Where(timeToCondition, perior.TimeTo);
                }
                // The join keeps only detail lines whose order's ShippingMethodID is in the list;
                // with IDs 2 and 5, lines of an order shipped by method 3 are dropped.
                if (shippingMethodIDs != null && shippingMethodIDs.Count > 0)
                    odiList = (from oiItem in ctx.OrderInfos.AsQueryable()
                               where shippingMethodIDs.Contains(oiItem.ShippingMethodID.Value)
                               join odiItem in odiList on oiItem.OrderID equals odiItem.OrderID
                               select odiItem);

                // Lines for product A with quantities 2 and 3 become one item: SKU A, Quantity 5.
                var res = odiList.GroupBy(item => item.ProductCode)
                    .Select(item => new PickingListItemInfo() { Quantity = item.Sum(a => a.Quantity), SKU = item.Key });
                // ToList runs the query here, before the using block disposes the context.
                return res.ToList();
            }
        }
    }
}
