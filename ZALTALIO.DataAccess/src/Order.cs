/*
 * Reads, updates and deletes order rows, and adds items to an existing order while keeping the
 * order's totals in step. Each method opens its own data context on the main connection string and
 * disposes it before returning. Lookups by order code take the lowest OrderID when several rows
 * match. AddItemToExistingOrder inserts each item through OrderDetail and adds its price and
 * quantity to the order in memory. It then calls Update, which copies those fields onto the stored
 * row in a fresh context and saves them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using ZALTALIO.Common;
using System.Linq;
using System.Data.SqlClient;

namespace ZALTALIO.DataAccess
{
    public partial class Order
    {
        //re-write add Item to order
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItemToExistingOrder(OrderInfo oOrderInfo, IList<OrderDetailInfo> oOrderItemsToAdd)
        {
            // One OrderDetail instance serves every insert in the loop.
            OrderDetail oOrderDetail = new OrderDetail();
            // add order item to existing orders 
            foreach (var oOrderItemToAdd in oOrderItemsToAdd)
            {
                // DateTime.MinValue is the default of an unset DateTime, so an item with no
                // creation time gets the current time, while a set one is kept.
                if (oOrderItemToAdd.CreatedDate == DateTime.MinValue)
                {
                    oOrderItemToAdd.CreatedDate = DateTime.Now;
                }
                oOrderItemToAdd.ImportedDate = DateTime.Now;
                oOrderItemToAdd.LastUpdatedDate = DateTime.Now;
                // A missing or zero line total is derived, e.g. SalePrice 4.50 and Quantity 2 give
                // 9.00; a non-zero total supplied by the caller is left as is.
                if (oOrderItemToAdd.TotalPrice == null || oOrderItemToAdd.TotalPrice == 0)
                {
                    oOrderItemToAdd.TotalPrice = oOrderItemToAdd.SalePrice * oOrderItemToAdd.Quantity;
                }
                // The order total grows by SalePrice times Quantity, not by the item's TotalPrice.
                oOrderInfo.TotalPrice += (oOrderItemToAdd.SalePrice * oOrderItemToAdd.Quantity);
                oOrderInfo.Quantity += oOrderItemToAdd.Quantity;
                // The item takes the order's id before it is inserted, so the stored row points at
                // this order.
                oOrderItemToAdd.OrderID = oOrderInfo.OrderID;
                oOrderDetail.Insert(oOrderInfo, oOrderItemToAdd);
            }
            //update cost of products, that's equal to the cost of orderItems
            oOrderInfo.ProductCost = oOrderInfo.ProductCost ?? 0;
            // The line above turns a null cost into 0 first, because adding to a null nullable
            // would leave the cost null.
            oOrderInfo.ProductCost += Product.GetProductsCost(oOrderItemsToAdd);
            // The order's totals are written only after every item has been inserted.
            Update(oOrderInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderInfo GetBySIPOrderID(string sIPOrderID)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // SingleOrDefault returns null when nothing matches and throws when more than one
                // row has this SIPOrderID.
                return ctx.OrderInfos.Where(o => o.SIPOrderID == sIPOrderID).SingleOrDefault();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderInfo Get(int orderID)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                return ctx.OrderInfos.Where(o => o.OrderID == orderID).SingleOrDefault();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderInfo Get(string orderCode, int orderSourceID)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Several rows can share a code within one source, and ordering by OrderID returns
                // the lowest id, or null if none match.
                return ctx.OrderInfos.Where(o => o.OrderCode == orderCode && o.OrderSourceID == orderSourceID).OrderBy(o => o.OrderID).FirstOrDefault();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderInfo GetByEmail(string email)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                return ctx.OrderInfos.Where(o => o.Email == email).OrderBy(o => o.OrderID).FirstOrDefault();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OrderInfo Get(string orderCode)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                return ctx.OrderInfos.Where(o => o.OrderCode == orderCode).OrderBy(o => o.OrderID).FirstOrDefault();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OrderInfo Get(string orderCode, int? orderSourceID)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var orderCollection = ctx.OrderInfos.Where(o => o.OrderCode == orderCode);
                // With a null orderSourceID the source filter is skipped and a row from any source
                // can match.
                if (orderSourceID != null)
                {
                    orderCollection = orderCollection.Where(o => o.OrderSourceID == orderSourceID);
                }
                return orderCollection.OrderBy(o => o.OrderID).FirstOrDefault();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<OrderInfo> GetList(string orderCode, OrderStatusCode status)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // The join yields the order once per matching item, so an order with three items
                // in this status appears three times in the list.
                var orders = ctx.OrderInfos.Where(o => o.OrderCode == orderCode).Join(ctx.OrderDetailInfos.Where(od => od.Status == (short)status), o => o.OrderID, od => od.OrderID, (o, od) => o).OrderBy(o => o.OrderID);
                return orders.ToList();

            }
        }

        /// <summary>
        /// Copies the order's fields onto its stored row and saves it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(OrderInfo oOrderInfo)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // If no row has this id, FirstOrDefault gives null and the next line throws a
                // NullReferenceException.
                OrderInfo dbOrderInfo = ctx.OrderInfos.Where(o => o.OrderID == oOrderInfo.OrderID).FirstOrDefault();
                dbOrderInfo.OrderCode = oOrderInfo.OrderCode;
                dbOrderInfo.SIPOrderID = oOrderInfo.SIPOrderID;
                dbOrderInfo.OrderSourceID = oOrderInfo.OrderSourceID;
                dbOrderInfo.ShopID = oOrderInfo.ShopID;
                dbOrderInfo.ShippingMethodID = oOrderInfo.ShippingMethodID;
                dbOrderInfo.Email = oOrderInfo.Email;
                dbOrderInfo.TotalPrice = oOrderInfo.TotalPrice;
                dbOrderInfo.Quantity = oOrderInfo.Quantity;
                dbOrderInfo.ProductCost = oOrderInfo.ProductCost;
                dbOrderInfo.CreatedDate = oOrderInfo.CreatedDate;
                // Only the fields copied above are written, and every other column keeps its
                // stored value.
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes the shop's orders with their items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteByShopID(int shopID)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var orders = ctx.OrderInfos.Where(o => o.ShopID == shopID);
                // The items are read into a list and marked for deletion before their orders, and
                // nothing is removed until SaveChanges runs.
                foreach (var item in ctx.OrderDetailInfos.Join(orders, od => od.OrderID, o => o.OrderID, (od, o) => od).ToList())
                {
                    ctx.OrderDetailInfos.DeleteObject(item);
                }
                foreach (var order in orders.ToList())
                {
                    ctx.OrderInfos.DeleteObject(order);
                }
                // All the marked items and orders are deleted by this single SaveChanges.
                ctx.SaveChanges();
            }
        }
    }
}
