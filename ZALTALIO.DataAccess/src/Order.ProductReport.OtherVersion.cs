/*
 * Builds a per-SKU sales report by filtering order headers and order lines as two separate
 * queries, inner-joining them on OrderID, grouping the surviving lines by ProductCode and summing
 * Quantity. The search and date filters are built as Dynamic LINQ text from caller-supplied field
 * names, and IsFieldInOrderInfo routes each one to either the header query or the line query. Each
 * field name is checked with EnsureReportPropertyPath against that entity before its text is
 * applied. The whole query runs in one round trip at ToList, inside the data context's lifetime,
 * and the resulting list is passed to Product.FillProductsInfo before it is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data.Linq.SqlClient;
using ZALTALIO.Common;
using ZALTALIO.Config;
using System.Transactions;
using System.Data;

namespace ZALTALIO.DataAccess
{
    public partial class Order
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ProductReportItemInfo> CreateProductReport(OrderStatusCode? status, OrderHoldingTypeCode? holdingTypeCode, int? shopID, List<int> shippingMethodIDs, bool? hasRemark, string searchFieldName, string searchFieldValue, string periorName, TimeRange perior)
        {
            // The context is disposed when this block ends, so the query must be materialized (the
            // ToList below) before leaving it.
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Queries are only composed here; nothing reaches the database until ToList.
                IQueryable<OrderInfo> orders = db.OrderInfos.AsQueryable();
                //If shop id is specified, condition should inlcude the shop id as one.
                if (shopID.HasValue && shopID.Value > 0)
                    orders = orders.Where(e => e.ShopID == shopID);

                // A null or empty list applies no shipping filter; otherwise Contains becomes an
                // IN list over the given IDs.
                if (shippingMethodIDs != null && shippingMethodIDs.Count > 0)
                    orders = orders.Where(e => shippingMethodIDs.Contains(e.ShippingMethodID.Value));

                // The field name is put into the Dynamic LINQ text, so it is checked with
                // EnsureReportPropertyPath against the entity it is applied to before use.
                string whereExpressionForSearchField = string.Format(@"{0}.Contains(@0)", searchFieldName);
                // Stays empty when there is no start time, but it is only used under the same
                // TimeFrom check, so an empty expression never reaches Where.
                string whereExpressionFromForPerior = string.Empty;
                //If start time is specified by user, condition should include start time.
                if (perior != null && perior.TimeFrom != null)
                {
                    whereExpressionFromForPerior = string.Format(@"{0} >= @0", periorName);
                }

                string whereExpressionToForPerior = string.Empty;
                // Moves the end bound forward one day to pair with the strict "<" below. For
                // example, a TimeTo of 10 March at midnight becomes 11 March, so rows from
                // anywhere on 10 March match. A new TimeRange is built, so the caller's object
                // keeps its value.
                if (perior != null && perior.TimeTo != null)
                    perior = new TimeRange { TimeFrom = perior.TimeFrom, TimeTo = perior.TimeTo.Value.AddDays(1) };
                if (perior != null && perior.TimeTo != null)
                {
                    whereExpressionToForPerior = string.Format(@"{0} < @0", periorName);
                }

                // An empty search value skips the search entirely, including the field-name check.
                if (IsFieldInOrderInfo(searchFieldName) && !string.IsNullOrEmpty(searchFieldValue))
                {
                    EnsureReportPropertyPath(typeof(OrderInfo), searchFieldName, "searchFieldName");
                    orders = orders.Where(whereExpressionForSearchField, searchFieldValue);
                }

                // Each date filter goes to exactly one side: the order header when periorName is
                // an OrderInfo field, otherwise the order lines further down. Both sides reuse the
                // same expression strings.
                if (IsFieldInOrderInfo(periorName) && perior != null)
                {
                    // A range with both bounds null skips validation and adds no date filter.
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                    {
                        EnsureReportPropertyPath(typeof(OrderInfo), periorName, "periorName");
                    }
                    if (perior.TimeFrom != null)
                    {
                        orders = orders.Where(whereExpressionFromForPerior, perior.TimeFrom);
                    }
                    if (perior.TimeTo != null)
                    {
                        orders = orders.Where(whereExpressionToForPerior, perior.TimeTo);
                    }
                }

                // Without a status, lines in Completed are excluded; an explicit status, Completed
                // included, matches only that status.
                IQueryable<OrderDetailInfo> orderItems = db.OrderDetailInfos.AsQueryable();
                //If status code is specified by user, condition should include a status.
                if (status.HasValue)
                    orderItems = orderItems.Where(e => e.Status == (int)status.Value);
                else
                    orderItems = orderItems.Where(e => e.Status != (int)OrderStatusCode.Completed);

                if (holdingTypeCode.HasValue)
                    orderItems = orderItems.Where(e => e.OrderHoldingType == (int)holdingTypeCode.Value);

                // A null hasRemark adds no remark filter; true keeps non-empty remarks and false
                // keeps empty ones.
                if (hasRemark.HasValue && hasRemark.Value)
                    orderItems = orderItems.Where(e => e.Remark != string.Empty);

                if (hasRemark.HasValue && !hasRemark.Value)
                    orderItems = orderItems.Where(e => e.Remark == string.Empty);

                // This is the complement of the header-side search above, so a non-empty search is
                // applied exactly once.
                if (!IsFieldInOrderInfo(searchFieldName) && !string.IsNullOrEmpty(searchFieldValue))
                {
                    EnsureReportPropertyPath(typeof(OrderDetailInfo), searchFieldName, "searchFieldName");
                    orderItems = orderItems.Where(whereExpressionForSearchField, searchFieldValue);
                }

                if (!IsFieldInOrderInfo(periorName) && perior != null)
                {
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                    {
                        EnsureReportPropertyPath(typeof(OrderDetailInfo), periorName, "periorName");
                    }
                    if (perior.TimeFrom != null)
                    {
                        orderItems = orderItems.Where(whereExpressionFromForPerior, perior.TimeFrom);
                    }
                    if (perior.TimeTo != null)
                    {
                        orderItems = orderItems.Where(whereExpressionToForPerior, perior.TimeTo);
                    }
                }

                // The inner join drops lines whose order failed the header filters, and orders
                // with no remaining lines. Only the line is kept.
                var innerItems = orders.Join(orderItems, a => a.OrderID, b => b.OrderID, (a, b) => b);

                var orderByCodeItems = innerItems.GroupBy(e => e.ProductCode);

                // For example, lines of code A with quantities 2 and 3 become one item with SKU A
                // and Sold 5.
                var productReportItems = orderByCodeItems.Select( e => new ProductReportItemInfo { SKU = e.Key, Sold = e.Sum(q => q.Quantity) }).OrderBy(e => e.SKU).ToList();

                Product.FillProductsInfo(productReportItems);
                // The same list instance is returned, sorted by SKU.
                return productReportItems;
            }
        }
    }
}
