/*
 * Looks up order records, opening a new data context on the main database connection string for
 * each call, so the methods share no context or query state. Each lookup filters OrderInfos by ID,
 * code, email or source. Most lookups sort by OrderID and take the first match, so when several
 * rows qualify the lowest ID wins. Two lookups join orders to their detail rows to filter by
 * detail status. Every query runs before its context is disposed.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZALTALIO.DataAccess
{
    public partial class Order
    {
        /// <summary>
        /// Get
        /// </summary>
        /// <param name="orderID">Order ID</param>
        /// <returns></returns>
        public OrderInfo Get(int orderID)
        {
            using (ZALTALIODataContext context =
                   new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var query = from c in context.OrderInfos where (c.OrderID == orderID) select c;

                // SingleOrDefault returns null when no row has this ID and throws
                // InvalidOperationException if more than one does.
                return query.SingleOrDefault();
            }
        }

        /// <summary>
        /// Get
        /// </summary>
        /// <param name="orderCode">Order Code</param>
        /// <param name="orderSourceID">Order Source ID</param>
        /// <returns></returns>
        public OrderInfo Get(string orderCode, int orderSourceID)
        {
            using (ZALTALIODataContext context =
                   new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // The sort makes FirstOrDefault deterministic: if code "A1" exists under the same
                // source with IDs 7 and 3, the order with ID 3 is returned.
                var query = from c in context.OrderInfos
                            where ((c.OrderCode == orderCode)
                                   && (c.OrderSourceID == orderSourceID)
                                )
                            orderby c.OrderID
                            select c;

                return query.FirstOrDefault();
            }
        }

        public OrderInfo GetByEmail(string email)
        {
            using (ZALTALIODataContext context =
                   new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Matches the email exactly and returns the lowest-ID order for it, or null if
                // none exists.
                var query = from c in context.OrderInfos
                            where c.Email == email
                            orderby c.OrderID
                            select c;

                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// Get
        /// </summary>
        /// <param name="orderCode">Order Code</param>
        /// <returns></returns>
        public static OrderInfo Get(string orderCode)
        {
            using (ZALTALIODataContext context =
                   new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // No source filter is applied, so a code shared across sources returns the
                // lowest-ID order among all of them.
                var query = from c in context.OrderInfos
                            where ((c.OrderCode == orderCode))
                            orderby c.OrderID
                            select c;

                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// Get
        /// </summary>
        /// <param name="orderCode">Order Code</param>
        /// <param name="orderSourceID">Order Source ID</param>
        /// <returns></returns>
        public static OrderInfo Get(string orderCode, int? orderSourceID)
        {
            using (ZALTALIODataContext context =
                   new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var query = from c in context.OrderInfos
                            where ((c.OrderCode == orderCode))
                            select c;

                // With a null orderSourceID the source filter is skipped and this behaves like
                // Get(orderCode); with a value such as 5, only orders from source 5 qualify.
                if (orderSourceID.HasValue)
                {
                    query = from q in query
                            where (q.OrderSourceID == orderSourceID)
                            orderby q.OrderID
                            select q;
                }

                // Sorting here applies whether or not the source filter was added, so both paths
                // return the lowest matching OrderID or null.
                return (from q in query
                        orderby q.OrderID
                        select q).FirstOrDefault();
            }
        }

        /// <summary>
        /// Get List
        /// </summary>
        /// <param name="orderCode">Order Code</param>
        /// <param name="status">Order Status</param>
        /// <returns></returns>
        public static IList<OrderInfo> GetList(string orderCode, OrderStatusCode status)
        {
            using (ZALTALIODataContext context =
                   new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var orders = from c in context.OrderInfos
                             where ((c.OrderCode == orderCode))
                             select c;

                // The enum is converted through short to int so that it can be compared with the
                // integer Status column.
                var orderDetails = from c in context.OrderDetailInfos
                                   where (c.Status == (int)( (short)status ))
                                   select c;

                // The join yields one row per matching detail, so an order with three details in
                // this status appears three times in the list.
                var query = from r in orders
                            join r2 in orderDetails on r.OrderID
                            equals r2.OrderID
                            orderby r.OrderID
                            select r;

                // ToList runs the query inside the using block, so the returned list is already
                // loaded when the context closes.
                return query.ToList();
            }
        }

        /// <summary>
        /// Get
        /// </summary>
        /// <param name="orderCode">Order Code</param>
        /// <param name="status">Order Status</param>
        /// <returns></returns>
        public OrderInfo Get(string orderCode, OrderStatusCode status)
        {
            using (ZALTALIODataContext context =
                   new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var orders = from c in context.OrderInfos
                             where ((c.OrderCode == orderCode))
                             select c;

                var orderDetails = from c in context.OrderDetailInfos
                                   where (c.Status == (int)( (short)status ))
                                   select c;

                var query = from r in orders
                            join r2 in orderDetails on r.OrderID
                            equals r2.OrderID
                            orderby r.OrderID
                            select r;

                // Returns the lowest-ID order with this code that has at least one detail in the
                // given status, or null if there is none.
                return query.FirstOrDefault();
            }
        }
    }
}
