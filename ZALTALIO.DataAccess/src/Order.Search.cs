/*
 * Runs one paged order search: optional filters narrow the order rows and their detail rows
 * separately, the two sets are joined on OrderID, and the result is optionally sorted, then cut to
 * one page. Caller-supplied field names for the search, the time range and the sort are checked
 * against entity properties before they are put into string-based Where and OrderBy expressions. A
 * field that OrderInfo has is filtered on the order rows; any other name is filtered on the detail
 * rows. The query runs inside one data context and is materialized before that context is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZALTALIO.DataAccess
{
    public partial class Order
    {
        /// <summary>
        /// 按条件分页搜索订单
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="status"></param>
        /// <param name="holdingTypeCode"></param>
        /// <param name="shopID"></param>
        /// <param name="shippingMethodIDs"></param>
        /// <param name="hasRemark"></param>
        /// <param name="searchFieldName"></param>
        /// <param name="searchFieldValue"></param>
        /// <param name="periorName"></param>
        /// <param name="perior"></param>
        /// <param name="sortFieldName"></param>
        /// <param name="sortFieldType"></param>
        /// <returns>返回符合条件的订单</returns>
        public IList<OrderInfo> Search(int pageSize, int pageIndex
            ,
            OrderStatusCode? status //订单状态
            , OrderHoldingTypeCode? holdingTypeCode //订单保留类型
            , int? shopID //店铺ID
            , List<int> shippingMethodIDs //配送方式ID
            , bool? hasRemark //是否有备注
            , string searchFieldName //订单搜索条件的名字
            , string searchFieldValue //搜索条件的值
            , string periorName //时间区间的字段名
            , TimeRange perior //时间区间
            , string sortFieldName //排序字段
            , string sortFieldType //排序类型
            )
        {
            using (ZALTALIODataContext context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var orderList = context.OrderInfos.AsQueryable();

                #region 筛选条件

                // A null, zero or negative shop ID applies no shop filter.
                if (shopID != null && shopID > 0)
                    orderList = orderList.Where(p => p.ShopID == shopID);

                if (shippingMethodIDs != null && shippingMethodIDs.Count > 0)
                    orderList = orderList.Where(p => shippingMethodIDs.Contains(p.ShippingMethodID.Value));

                // Built before the name is checked; it is only used after EnsureProperty has
                // accepted searchFieldName.
                string equalExpression = string.Format("{0}=@0", searchFieldName);
                string fromExpression = string.Empty;
                if (perior != null && perior.TimeFrom != null)
                    fromExpression = string.Format("{0}>=@0", periorName);

                string toExpression = string.Empty;
                // A fresh TimeRange is built, so the caller's object is left unchanged. TimeTo
                // moves one day later and is compared with "<", so a TimeTo at midnight of some
                // day keeps every record stamped at any time on that day.
                if (perior != null && perior.TimeTo != null)
                    perior = new TimeRange { TimeFrom = perior.TimeFrom, TimeTo = perior.TimeTo.Value.AddDays(1) };
                if (perior != null && perior.TimeTo != null)
                    toExpression = string.Format("{0}<@0", periorName);

                // Searches on OrderInfo fields go here; every other name is handled on the detail
                // rows below, where an unknown name throws.
                if (IsFieldInOrderInfo(searchFieldName) && !string.IsNullOrEmpty(searchFieldValue))
                {
                    EnsureProperty(orderList, searchFieldName, "searchFieldName");
                    orderList = orderList.Where(equalExpression, searchFieldValue);
                }

                if (IsFieldInOrderInfo(periorName) && perior != null)
                {
                    // A range with both bounds null adds no filter and skips the name check.
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                        EnsureProperty(orderList, periorName, "periorName");
                    if (perior.TimeFrom != null)
                        orderList = orderList.Where(fromExpression, perior.TimeFrom);
                    if (perior.TimeTo != null)
                        orderList = orderList.Where(toExpression, perior.TimeTo);
                }

                // Status, holding type and remark belong to the detail rows, so these filters
                // narrow detailList rather than orderList.
                var detailList = context.OrderDetailInfos.AsQueryable();

                // Trashed orders are dropped only when no status is given; asking for Trashed
                // returns them.
                if (status != null)
                    detailList = detailList.Where(p => p.Status == (short)status);
                else
                {
                    detailList = detailList.Where(p => p.Status != (int)OrderStatusCode.Trashed);//取出非删除状态的订单
                }

                if (holdingTypeCode != null)
                    detailList = detailList.Where(p => p.OrderHoldingType == (short)holdingTypeCode);

                // True keeps only non-empty remarks, false keeps only empty ones, and null applies
                // neither filter.
                if (hasRemark != null && hasRemark.Value)
                    detailList = detailList.Where(p => p.Remark != string.Empty);

                if (hasRemark != null && !hasRemark.Value)
                    detailList = detailList.Where(p => p.Remark == string.Empty);

                // Reached when the name is not an OrderInfo property; EnsureProperty then requires
                // it on the detail type, and a null name with a non-empty value throws here.
                if (!IsFieldInOrderInfo(searchFieldName) && !string.IsNullOrEmpty(searchFieldValue))
                {
                    EnsureProperty(detailList, searchFieldName, "searchFieldName");
                    detailList = detailList.Where(equalExpression, searchFieldValue);
                }

                if (!IsFieldInOrderInfo(periorName) && perior != null)
                {
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                        EnsureProperty(detailList, periorName, "periorName");
                    if (perior.TimeFrom != null)
                        detailList = detailList.Where(fromExpression, perior.TimeFrom);
                    if (perior.TimeTo != null)
                        detailList = detailList.Where(toExpression, perior.TimeTo);
                }

                #endregion

                // An inner join, so an order whose detail rows all failed the detail filters drops
                // out of the results.
                var o = from r in orderList
                        join l in detailList
                            on r.OrderID equals l.OrderID
                        select new
                        {
                            orderInfo = r,
                            l.ProductCode
                        };

                // One order with several matching detail rows would appear once per row; Distinct
                // collapses these to one entry per order.
                orderList = o.Select(p => p.orderInfo).Distinct();

                #region 排序
                // Sorting is applied only when both the field and the direction are given;
                // otherwise the database order is kept.
                if (!string.IsNullOrWhiteSpace(sortFieldName) && !string.IsNullOrWhiteSpace(sortFieldType))
                {
                    EnsureProperty(orderList, sortFieldName, "sortFieldName");
                    string direction = sortFieldType.Trim();
                    // Only these four words, in any case, are accepted, so nothing else from
                    // sortFieldType reaches the OrderBy string.
                    if (!new[] { "asc", "ascending", "desc", "descending" }.Contains(direction, StringComparer.OrdinalIgnoreCase))
                        throw new ArgumentException("Unknown sort type: " + sortFieldType, "sortFieldType");
                    string sortexpression = sortFieldName.Trim() + " " + direction;
                    orderList = orderList.OrderBy(sortexpression);
                }

                #endregion


                // Paging follows sorting, so each page is cut from the sorted sequence when a sort
                // is given.
                orderList = orderList.Paginate(pageIndex, pageSize);
                // ToList runs the query now, while the context from the using block is still open.
                return orderList.ToList();
            }
        }

        /// <summary>
        /// Throws ArgumentException, naming paramName, when name is null or matches no property of
        /// the query's element type after trimming, compared without regard to case.
        /// </summary>
        private static void EnsureProperty(IQueryable source, string name, string paramName)
        {
            if (name == null || !source.ElementType.GetProperties().Any(p => string.Equals(p.Name, name.Trim(), StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("Unknown field name: " + name, paramName);
        }

        /// <summary>
        /// True when name is a property of OrderInfo, matched as EnsureProperty matches it; null or
        /// empty is no field.
        /// </summary>
        private static bool IsFieldInOrderInfo(string name)
        {
            return !string.IsNullOrEmpty(name) && typeof(OrderInfo).GetProperties().Any(p => string.Equals(p.Name, name.Trim(), StringComparison.OrdinalIgnoreCase));
        }


    }
}
