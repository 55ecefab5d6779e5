/*
 * Builds a per-SKU sales report. Order headers and order lines are filtered separately,
 * inner-joined on OrderID, grouped by product code with quantities summed, and sorted by SKU. A
 * free-text search field and a date field are given by name and turned into string predicates.
 * Each predicate applies to the header query when IsFieldInOrderInfo accepts the name, and to the
 * line query otherwise. EnsureReportPropertyPath checks such a name against the entity's
 * properties before its predicate is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ZALTALIO.DataAccess
{
    public partial class Order
    {
        /// <summary>
        /// Apart from status, a null filter argument adds no condition, and neither does a
        /// non-positive shopID or an empty shippingMethodIDs list. The list is returned after
        /// Product.FillProductsInfo has received it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ProductReportItemInfo> CreateProductReport(OrderStatusCode? status, OrderHoldingTypeCode? holdingTypeCode, int? shopID, List<int> shippingMethodIDs, bool? hasRemark, string searchFieldName, string searchFieldValue, string periorName, TimeRange perior)
        {
            IList<ProductReportItemInfo> items;
            // The query runs at ToList inside this block, and FillProductsInfo is also called
            // before the context is disposed.
            using (ZALTALIODataContext entities = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                IQueryable<OrderInfo> orders = entities.OrderInfos.AsQueryable();
                if (shopID != null && shopID > 0)
                {
                    orders = orders.Where(o => o.ShopID == shopID);
                }

                if (shippingMethodIDs != null && shippingMethodIDs.Count > 0)
                {
                    orders = orders.Where(o => shippingMethodIDs.Contains(o.ShippingMethodID.Value));
                }

                // This string is built on every call but used only when searchFieldValue is
                // non-empty. A name "A.B" gives "A.B.Contains(@0)", where @0 binds to
                // searchFieldValue.
                string searchFieldCondition = string.Format("{0}.Contains(@0)", searchFieldName);

                string periorNameTimeFromCondition = string.Empty;
                if (perior != null && perior.TimeFrom != null)
                {
                    // The period name becomes the left side of the comparison, and the bound is
                    // passed as @0 when the predicate is applied.
                    periorNameTimeFromCondition = string.Format("{0} >= @0", periorName);
                }

                string periorNameTimeToCondition = string.Empty;
                if (perior != null && perior.TimeTo != null)
                {
                    // The end day of a copy of the range is moved forward one day and tested with
                    // "<", so rows at any time on the requested last day still fall inside the range.
                    perior = new TimeRange { TimeFrom = perior.TimeFrom, TimeTo = ((DateTime)perior.TimeTo).AddDays(1) };
                }
                if (perior != null && perior.TimeTo != null)
                {
                    periorNameTimeToCondition = string.Format("{0} < @0", periorName);
                }

                // The name is checked only here, right before its text is put into a query; with
                // an empty searchFieldValue neither the check nor the filter happens.
                if (IsFieldInOrderInfo(searchFieldName) && !string.IsNullOrEmpty(searchFieldValue))
                {
                    EnsureReportPropertyPath(typeof(OrderInfo), searchFieldName, "searchFieldName");
                    orders = orders.Where(searchFieldCondition, searchFieldValue);
                }

                if (IsFieldInOrderInfo(periorName) && perior != null)
                {
                    // A range with both bounds null is skipped without checking the name.
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                    {
                        EnsureReportPropertyPath(typeof(OrderInfo), periorName, "periorName");
                    }

                    if (perior.TimeFrom != null)
                    {
                        orders = orders.Where(periorNameTimeFromCondition, perior.TimeFrom);
                    }

                    if (perior.TimeTo != null)
                    {
                        orders = orders.Where(periorNameTimeToCondition, perior.TimeTo);
                    }
                }

                IQueryable<OrderDetailInfo> details = entities.OrderDetailInfos.AsQueryable();

                if (status != null)
                {
                    details = details.Where(od => od.Status == (short)status);
                }
                else
                {
                    // With no status given, Trashed lines are left out; an explicit status
                    // replaces this rule.
                    details = details.Where(od => od.Status != (int)OrderStatusCode.Trashed);
                }

                if (holdingTypeCode != null)
                {
                    details = details.Where(od => od.OrderHoldingType == (short)holdingTypeCode);
                }

                // When hasRemark is true, only lines with a non-empty Remark are kept; when false,
                // only lines with an empty Remark; when null, both are kept.
                if (hasRemark != null && (bool)hasRemark)
                {
                    details = details.Where(od => od.Remark != string.Empty);
                }

                if (hasRemark != null && !(bool)hasRemark)
                {
                    details = details.Where(od => od.Remark == string.Empty);
                }

                if (!IsFieldInOrderInfo(searchFieldName) && !string.IsNullOrEmpty(searchFieldValue))
                {
                    EnsureReportPropertyPath(typeof(OrderDetailInfo), searchFieldName, "searchFieldName");
                    details = details.Where(searchFieldCondition, searchFieldValue);
                }

                if (!IsFieldInOrderInfo(periorName) && perior != null)
                {
                    if (perior.TimeFrom != null || perior.TimeTo != null)
                    {
                        EnsureReportPropertyPath(typeof(OrderDetailInfo), periorName, "periorName");
                    }

                    if (perior.TimeFrom != null)
                    {
                        details = details.Where(periorNameTimeFromCondition, perior.TimeFrom);
                    }

                    if (perior.TimeTo != null)
                    {
                        details = details.Where(periorNameTimeToCondition, perior.TimeTo);
                    }
                }

                // Because this is an inner join, detail lines whose order fails the header filters
                // drop out, and orders without matching lines add nothing.
                var soldLines = from o in orders join d in details on o.OrderID equals d.OrderID select d;
                // Lines that share a ProductCode merge into one item; for example, quantities 2
                // and 3 for one code give Sold 5.
                var soldPerSku = from od in soldLines group od by od.ProductCode into item select new ProductReportItemInfo() { SKU = item.Key, Sold = item.Sum(t => t.Quantity) };
                items = soldPerSku.OrderBy(it => it.SKU).ToList();

                Product.FillProductsInfo(items);
            }

            return items;
        }

        /// <summary>
        /// Walks a dotted path one segment at a time, matching public instance properties
        /// case-insensitively and moving on to each property's type; for example, "A.B" needs
        /// property A on the given type and property B on A's type. Throws ArgumentException with
        /// paramName when the path is empty or any segment is not found.
        /// </summary>
        private static void EnsureReportPropertyPath(Type type, string path, string paramName)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Unknown field name.", paramName);
            }

            foreach (string part in path.Split('.'))
            {
                PropertyInfo property = type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                {
                    throw new ArgumentException("Unknown field name: " + path, paramName);
                }

                type = property.PropertyType;
            }
        }
    }
}
