using System.Collections.Generic;
using System.Linq;

namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// Catalog lookups of products by SKU (an order item's ProductCode).
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Sum of each item's product cost times its quantity; an item whose SKU is not in the
        /// catalog costs nothing.
        /// </summary>
        public static decimal GetProductsCost(IList<OrderDetailInfo> oOrderDetailInfos)
        {
            decimal cost = 0;
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                foreach (var item in oOrderDetailInfos)
                {
                    ProductInfo product = cdc.ProductInfos.Where(p => p.SKU == item.ProductCode).FirstOrDefault();
                    if (product != null)
                    {
                        cost += product.Cost * item.Quantity;
                    }
                }
            }
            return cost;
        }

        /// <summary>
        /// Sets each report line's product from the catalog, by SKU.
        /// </summary>
        public static void FillProductsInfo(IList<ProductReportItemInfo> items)
        {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                foreach (var item in items)
                {
                    item.ProductInfo = cdc.ProductInfos.Where(p => p.SKU == item.SKU).FirstOrDefault();
                }
            }
        }
    }
}
