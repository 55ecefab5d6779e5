/*
 * Reads orders and their detail lines through a data context that each method opens on the main
 * connection string and disposes before returning, so no state carries between calls. The lookups
 * fetch one order, check an order code, page through orders newest first, or find an order by
 * buyer email. The picking list sums quantities per product code over detail lines awaiting
 * shipment, optionally narrowed by a date range on a caller-named column and by shipping methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Linq;

using ZALTALIO.Common;

namespace ZALTALIO.DataAccess
{
    public partial class Order
    {
        public OrderInfo Get(int orderID, OrderStatusCode status)
        {
            using (ZALTALIODataContext data = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // The join keeps the order only if at least one of its detail lines has the
                // requested status; otherwise the result is null.
                OrderInfo orderInfo = (from o in data.OrderInfos

                                       where o.OrderID == orderID

                                       join d in data.OrderDetailInfos

                                       on new { o.OrderID }

                                       equals new { d.OrderID }

                                       where d.Status == (int)status

                                       orderby o.OrderID

                                       select o).FirstOrDefault();
                return orderInfo;
            }
        }

        public bool OrderCodeExists(string orderCode)
        {
            using (ZALTALIODataContext data = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Returns true as soon as any order has exactly this code.
                return data.OrderInfos.Select(x => x.OrderCode).Any(x => x == orderCode);
            }
        }

        public IList<OrderInfo> GetList(int pageSize, int pageIndex)
        {
            // Depth 0 returns orders without their detail lines.
            return GetList(pageSize, pageIndex, 0);
        }

        public IList<OrderInfo> GetList(int pageSize, int pageIndex, short depth)
        {
            using (ZALTALIODataContext data = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var query = data.OrderInfos.OrderByDescending(x => x.OrderID).Paginate(pageIndex, pageSize);

                // Only depth 1 loads detail lines, with one extra query per order on the page; any
                // other depth loads none.
                if (depth == 1)
                {
                    foreach (OrderInfo orderInfo in query)
                    {
                        orderInfo.AttachedOrderItems = data.OrderDetailInfos.Where(x => x.OrderID == orderInfo.OrderID).ToList();
                    }
                }
                return query.ToList();
            }
        }

        public OrderInfo GetSingleOrderInfoByBuyerEmail(string buyerEmail)
        {
            using (ZALTALIODataContext data = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // If several orders share the email, the query sets no order, so which one comes
                // back is not fixed; with none it returns null.
                return data.OrderInfos.Where(c => c.Email == buyerEmail).FirstOrDefault();
            }
        }

        public List<PickingListItemInfo> GetPickingList(List<int> shippingMethodIDs, string periorName, TimeRange perior)
        {
            using (ZALTALIODataContext data = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                string timeParam = string.Empty;
                // Each string filter is applied in its own Where call with one argument, so both
                // can use @0.
                if (perior != null && perior.TimeFrom != null)
                    timeParam = string.Format("{0} >= @0", periorName);

                string timeParam2 = string.Empty;
                // A copy of the range gets TimeTo one day later, and the "<" bound keeps the whole
                // original TimeTo day.
                if (perior != null && perior.TimeTo != null)
                    perior = new TimeRange { TimeFrom = perior.TimeFrom, TimeTo = perior.TimeTo.Value.AddDays(1) };
                // Checked again after the copy, whose TimeTo is now one day later, so a TimeTo at
                // midnight of day D admits rows up to but not including midnight of D+1.
                if (perior != null && perior.TimeTo != null)
                    timeParam2 = string.Format("{0} < @0", periorName);

                IQueryable<OrderDetailInfo> query = (from od in data.OrderDetailInfos
                                                     where od.Status == (int)OrderStatusCode.AwaitingShipment
                                                     select od);

                if (perior != null)
                {
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                        EnsureProperty(query, periorName, "periorName");
                    if (perior.TimeFrom != null)
                        query = query.Where(timeParam, perior.TimeFrom);
                    if (perior.TimeTo != null)
                        query = query.Where(timeParam2, perior.TimeTo);
                }

                // A null or empty list applies no shipping filter.
                if (shippingMethodIDs != null && shippingMethodIDs.Count > 0)
                {
                    // Only orders whose ShippingMethodID is in the list keep their detail lines
                    // after the join below.
                    IQueryable<OrderInfo> orderDetail = from o in data.OrderInfos.AsQueryable()
                                                        where shippingMethodIDs.Contains(o.ShippingMethodID.Value)
                                                        select o;
                    query = from o in orderDetail

                            join d in query on new { o.OrderID }

                            equals new { d.OrderID }

                            select d;
                }


                // Lines with the same ProductCode merge into one item whose Quantity is their sum,
                // e.g. quantities 2 and 3 give 5.
                return (from d in query
                        group d by d.ProductCode
                            into g
                        select new PickingListItemInfo { Quantity = g.Sum(i => i.Quantity), SKU = g.Key }).ToList();
            }
        }
    }
}
