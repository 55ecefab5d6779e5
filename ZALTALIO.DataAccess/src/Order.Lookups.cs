/*
 * Reads orders from the main database: lookups by order code or ID that require a detail row with
 * a given status, a check that an order code exists, a paged listing that can attach detail rows,
 * and a lookup by buyer email. Each method opens its own data context on
 * DataConfig.MainDBConnectionString and disposes it before returning, so calls share no state.
 */
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZALTALIO.Common;

namespace ZALTALIO.DataAccess
{
    public partial class Order
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderInfo Get(string orderCode, OrderStatusCode status)
        {
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // The join keeps an order only if at least one of its detail rows has the given
                // status. Several matching details repeat the same order, so ordering by ID and
                // taking FirstOrDefault yields one order, or null when none match.
                return (from orderInfo in ctx.OrderInfos
                        where orderInfo.OrderCode == orderCode
                        join orderDetailInfo in ctx.OrderDetailInfos
                        on orderInfo.OrderID equals orderDetailInfo.OrderID
                        where orderDetailInfo.Status == (int)status
                        orderby orderInfo.OrderID
                        select orderInfo).FirstOrDefault();
            }
        }


         [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderInfo Get(int orderID, OrderStatusCode status)
        {
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Same filtering as the code lookup but keyed by order ID; returns null when the
                // order has no detail row with this status.
                return (from orderInfo in ctx.OrderInfos
                        where orderInfo.OrderID == orderID
                        join orderDetailInfo in ctx.OrderDetailInfos
                        on orderInfo.OrderID equals orderDetailInfo.OrderID
                        where orderDetailInfo.Status == (int)status
                        orderby orderInfo.OrderID
                        select orderInfo).FirstOrDefault();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OrderCodeExists(string orderCode)
        {
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // True when at least one order has exactly this code, otherwise false.
                return (from orderInfo in ctx.OrderInfos select orderInfo.OrderCode)
                        .Any(o => o == orderCode);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<OrderInfo> GetList(int pageSize, int pageIndex)
        {
            // Depth 0 returns the page without attaching detail rows.
            return GetList(pageSize, pageIndex, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<OrderInfo> GetList(int pageSize, int pageIndex, short depth)
        {
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Newest orders come first because IDs are sorted descending; note Paginate takes
                // pageIndex before pageSize, the reverse of this method's parameter order.
                var dataList = ctx.OrderInfos.OrderByDescending(o => o.OrderID).Paginate(pageIndex, pageSize);

                //如果depth, 则需要附加OrderDetailInfo
                if (depth == 1)
                {
                    // Only depth 1 attaches details, with one extra detail query per order on the
                    // page; any other depth behaves like 0.
                    foreach (var item in dataList)
                    {
                        item.AttachedOrderItems = ctx.OrderDetailInfos.Where(o => o.OrderID == item.OrderID).ToList();
                    }
                }
                return dataList.ToList();
            }
        }

        /// <summary>
        /// Find the order information which stored in ZALTALIO database by using the buyer's email.
        /// </summary>
        /// <param name="buyerEmail">buyer's email address.</param>
        /// <returns>returns null if cannot found any records else returns the found object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderInfo GetSingleOrderInfoByBuyerEmail(string buyerEmail)
        {
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // There is no ordering, so when several orders share this email, which one comes
                // back is not fixed by this code.
                return ctx.OrderInfos.Where(o => o.Email == buyerEmail).FirstOrDefault();
            }
        }
    }
}
