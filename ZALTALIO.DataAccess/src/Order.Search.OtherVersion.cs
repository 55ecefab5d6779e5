/*
 * Searches orders page by page, with fixed filters plus a field name, a time field name and a sort
 * field given as strings and applied through Dynamic LINQ. Two queries are built side by side: one
 * over OrderInfos for shop, shipping method and any dynamic field found on OrderInfo, and one over
 * OrderDetailInfos for status, holding type, remark and any dynamic field not found there. They
 * are then joined on OrderID and made distinct, so an order passes when at least one of its
 * details passes, and the result is sorted and paged.
 */
using ZALTALIO.Common;
using ZALTALIO.Config;
using ZALTALIO.Config.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// 订单数据类
    /// </summary>
    public partial class Order
    {
        /// <summary>
        /// 动态搜索
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="status">订单状态</param>
        /// <param name="holdingTypeCode">拦截类型</param>
        /// <param name="shopID">商店</param>
        /// <param name="shippingMethodIDs">物流商集合</param>
        /// <param name="hasRemark">是否拥有备注</param>
        /// <param name="searchFieldName">搜索字段名</param>
        /// <param name="searchFieldValue">搜索字段值</param>
        /// <param name="periorName">时间类型字段名</param>
        /// <param name="perior">时间段</param>
        /// <param name="sortFieldName">排序字段名</param>
        /// <param name="sortFieldType">排序类型</param>
        /// <returns>订单信息集合</returns>
        public IList<OrderInfo> Search(int pageSize, int pageIndex, OrderStatusCode? status, OrderHoldingTypeCode? holdingTypeCode, int? shopID, List<int> shippingMethodIDs, Nullable<bool> hasRemark, string searchFieldName, string searchFieldValue, string periorName, TimeRange perior, string sortFieldName, string sortFieldType)
        {
            // Each call opens its own data context, and every query below runs against it.
            using (var dataContext = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Until the ToList at the end, this stays a query, so each Where only adds a
                // condition and nothing is read yet.
                var orderList = dataContext.OrderInfos.AsQueryable();

                //店铺查询
                if (shopID != null && shopID > 0)
                    orderList = orderList.Where(u => u.ShopID == shopID);

                //物流商查询
                if (shippingMethodIDs != null && shippingMethodIDs.Count > 0)
                    orderList = orderList.Where(u => shippingMethodIDs.Contains((int)u.ShippingMethodID));

                //动态字段查询
                var searchFieldExpression = string.Format("{0}.Contains(@0)", searchFieldName);

                //动态时间查询
                var periorExpressionFrom = string.Empty;
                // Both time bounds use the @0 placeholder, so the dates are passed as parameters
                // rather than written into the expression text.
                if (perior != null && perior.TimeFrom != null)
                    periorExpressionFrom = string.Format("{0} >= DateTime(@0)", periorName);

                // A null perior, or one with both bounds null, adds no time filter at all.
                var periorExpressionTo = string.Empty;
                if (perior != null && perior.TimeTo != null)
                    perior = new TimeRange { TimeFrom = perior.TimeFrom, TimeTo = ((DateTime)perior.TimeTo).AddDays(1) };
                if (perior != null && perior.TimeTo != null)
                    periorExpressionTo = string.Format("{0} < DateTime(@0)", periorName);

                //订单查询
                if (IsFieldInOrderInfo(searchFieldName) && !string.IsNullOrEmpty(searchFieldValue))
                {
                    // The field name goes into the expression text, so EnsureProperty is called
                    // for it before the string is parsed.
                    EnsureProperty(orderList, searchFieldName, "searchFieldName");
                    orderList = orderList.Where(searchFieldExpression, searchFieldValue);
                }

                // The time range goes to the order query when periorName is an OrderInfo field,
                // and otherwise to the detail query further down, never to both.
                if (IsFieldInOrderInfo(periorName) && perior != null)
                {
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                        EnsureProperty(orderList, periorName, "periorName");
                    if (perior.TimeFrom != null)
                        orderList = orderList.Where(periorExpressionFrom, perior.TimeFrom);
                    if (perior.TimeTo != null)
                        orderList = orderList.Where(periorExpressionTo, perior.TimeTo);
                }

                // Detail filters are built apart and only take effect through the join below.
                var orderDetailList = dataContext.OrderDetailInfos.AsQueryable();

                //订单明细查询
                if (status != null)
                    orderDetailList = orderDetailList.Where(u => u.Status == (short)status);
                else
                    orderDetailList = orderDetailList.Where(u => u.Status != (int)OrderStatusCode.Trashed);
                // With no status given, trashed details are left out by default.
                if (holdingTypeCode != null)
                    orderDetailList = orderDetailList.Where(u => u.OrderHoldingType == (short)holdingTypeCode);
                //订单备注过滤
                if (hasRemark != null && hasRemark == true)
                    orderDetailList = orderDetailList.Where(u => u.Remark != string.Empty);
                // With hasRemark true only details with a non-empty Remark are kept, with false
                // only those with an empty one, and with null Remark is not filtered.
                if (hasRemark != null && hasRemark == false)
                    orderDetailList = orderDetailList.Where(u => u.Remark == string.Empty);

                //动态订单明细查询
                if (!IsFieldInOrderInfo(searchFieldName) && !string.IsNullOrEmpty(searchFieldValue))
                {
                    // This is the other branch of the same test as the OrderInfo search, so a
                    // search value filters exactly one of the two queries.
                    EnsureProperty(orderDetailList, searchFieldName, "searchFieldName");
                    orderDetailList = orderDetailList.Where(searchFieldExpression, searchFieldValue);
                }

                // This is the detail side of the time-range split, used when periorName is not an
                // OrderInfo field.
                if (!IsFieldInOrderInfo(periorName) && perior != null)
                {
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                        EnsureProperty(orderDetailList, periorName, "periorName");
                    if (perior.TimeFrom != null)
                        orderDetailList = orderDetailList.Where(periorExpressionFrom, perior.TimeFrom);
                    if (perior.TimeTo != null)
                        orderDetailList = orderDetailList.Where(periorExpressionTo, perior.TimeTo);
                }
                //合并查询
                orderList = (from orderInfo in orderList
                             join detailInfo in orderDetailList on orderInfo.OrderID equals detailInfo.OrderID
                             select new { orderInfo, detailInfo.ProductCode }).Select(i => i.orderInfo).Distinct();

                // Sorting needs both a field name and a direction, because Dynamic LINQ parses
                // them together as one "Field Direction" clause; the direction must be asc,
                // ascending, desc or descending, in any case.
                if (!string.IsNullOrWhiteSpace(sortFieldName) && !string.IsNullOrWhiteSpace(sortFieldType))
                {
                    // The sort runs on the joined, distinct orders, so only OrderInfo fields can
                    // be sorted on.
                    EnsureProperty(orderList, sortFieldName, "sortFieldName");
                    if (!new[] { "asc", "ascending", "desc", "descending" }.Contains(sortFieldType.Trim(), StringComparer.OrdinalIgnoreCase))
                        throw new ArgumentException("Unknown sort type: " + sortFieldType, "sortFieldType");
                    // For example, "OrderID" and "desc" give the clause "OrderID desc".
                    var sortFieldExpression = sortFieldName + " " + sortFieldType;
                    orderList = orderList.OrderBy(sortFieldExpression);
                }
                //调用扩展方法
                orderList = orderList.Paginate(pageIndex, pageSize);
                // The list is built inside the using block because the query needs the data
                // context, which is disposed when the block ends.
                return orderList.ToList<OrderInfo>();
            }
        }
    }
}
