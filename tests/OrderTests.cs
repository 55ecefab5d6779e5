using System;
using System.Collections.Generic;
using System.Linq;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    /// <summary>
    /// Inserts rows straight through the data contexts. OrderSearchTests imports these members with
    /// using static.
    /// </summary>
    internal static class Seed
    {
        /// <summary>
        /// Midnight (or the given hour) of a day in May 2024, with unspecified kind.
        /// </summary>
        public static DateTime D(int day, int hour = 0) => new DateTime(2024, 5, day, hour, 0, 0);

        public static OrderInfo Order(OrderInfo order, params OrderDetailInfo[] items)
        {
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                ctx.OrderInfos.AddObject(order);
                // Saving first assigns order.OrderID, which the items then take.
                ctx.SaveChanges();
                foreach (var item in items)
                {
                    item.OrderID = order.OrderID;
                    ctx.OrderDetailInfos.AddObject(item);
                }
                ctx.SaveChanges();
            }
            return order;
        }

        /// <summary>
        /// Created, imported and last updated dates are all the same. SalePrice is 1, and the
        /// remark defaults to empty, not null.
        /// </summary>
        public static OrderDetailInfo Item(string sku, int qty, OrderStatusCode status, DateTime date = default(DateTime), string remark = "", OrderHoldingTypeCode? hold = null) =>
            new OrderDetailInfo { ProductCode = sku, Quantity = qty, SalePrice = 1, Status = (short)status, OrderHoldingType = (short?)hold, Remark = remark, CreatedDate = date, ImportedDate = date, LastUpdatedDate = date };

        public static void Product(string sku, decimal cost)
        {
            using (var ctx = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                ctx.ProductInfos.AddObject(new ProductInfo { SKU = sku, Name = "Name " + sku, Cost = cost });
                ctx.SaveChanges();
            }
        }
    }

    public class OrderTests
    {
        public OrderTests()
        {
            TestDatabase.Create();
        }

        [Fact]
        public void LooksUpOrders()
        {
            // Both orders share OrderCode A1 and differ by source, email and items.
            var a = Seed.Order(new OrderInfo { OrderCode = "A1", SIPOrderID = "S1", OrderSourceID = 1, Email = "a@x" }, Seed.Item("P1", 1, OrderStatusCode.AwaitingShipment));
            var b = Seed.Order(new OrderInfo { OrderCode = "A1", SIPOrderID = "S2", OrderSourceID = 2, Email = "b@x" },
                Seed.Item("P1", 1, OrderStatusCode.Trashed), Seed.Item("P2", 1, OrderStatusCode.Shipped));
            var order = new Order();

            Assert.Equal(a.OrderID, order.Get(a.OrderID).OrderID);
            Assert.Equal(a.OrderID, Order.Get("A1").OrderID);
            Assert.Equal(b.OrderID, order.Get("A1", 2).OrderID);
            Assert.Equal(b.OrderID, Order.Get("A1", (int?)2).OrderID);
            // A null source behaves like the code alone and finds a.
            Assert.Equal(a.OrderID, Order.Get("A1", (int?)null).OrderID);
            // b is found through its trashed item.
            Assert.Equal(b.OrderID, order.Get("A1", OrderStatusCode.Trashed).OrderID);
            Assert.Equal(b.OrderID, order.Get(b.OrderID, OrderStatusCode.Shipped).OrderID);
            // a has no trashed item.
            Assert.Null(order.Get(a.OrderID, OrderStatusCode.Trashed));
            Assert.Equal(b.OrderID, order.GetBySIPOrderID("S2").OrderID);
            Assert.Null(order.GetBySIPOrderID("S3"));
            Assert.Equal(b.OrderID, order.GetByEmail("b@x").OrderID);
            Assert.Equal(b.OrderID, order.GetSingleOrderInfoByBuyerEmail("b@x").OrderID);
            Assert.True(order.OrderCodeExists("A1"));
            Assert.False(order.OrderCodeExists("A2"));
            Assert.Equal(new[] { b.OrderID }, Order.GetList("A1", OrderStatusCode.Trashed).Select(o => o.OrderID));
        }

        [Fact]
        public void PagedListNewestFirstAttachesItemsOnlyAtDepthOne()
        {
            var ids = new[] { 1, 2, 3 }.Select(n => Seed.Order(new OrderInfo { OrderCode = "C" + n },
                Enumerable.Range(0, n).Select(i => Seed.Item("P" + i, 1, OrderStatusCode.Shipped)).ToArray()).OrderID).ToArray();

            // Newest first. Depth 1 attaches the items: C3 has 3 and C2 has 2.
            var first = new Order().GetList(2, 1, 1);
            Assert.Equal(new[] { ids[2], ids[1] }, first.Select(o => o.OrderID));
            // Counting only items with the order's own ID checks that no order gets another's
            // items.
            Assert.Equal(new[] { 3, 2 }, first.Select(o => o.AttachedOrderItems.Count(i => i.OrderID == o.OrderID)));
            var second = new Order().GetList(2, 2).Single();
            Assert.Equal(ids[0], second.OrderID);
            // Without a depth, no list is attached at all, so the value is null rather than empty.
            Assert.Null(second.AttachedOrderItems);
        }

        [Fact]
        public void AddItemToExistingOrderAddsItemsTotalsAndCost()
        {
            Seed.Product("P1", 2.5m);
            var order = Seed.Order(new OrderInfo { OrderCode = "A1", TotalPrice = 10, Quantity = 1, ProductCost = 1 });

            // Seeded with a total of 10, quantity 1 and cost 1.
            Order.AddItemToExistingOrder(order, new List<OrderDetailInfo>
            {
                new OrderDetailInfo { ProductCode = "P1", Quantity = 2, SalePrice = 4 },
                new OrderDetailInfo { ProductCode = "NOTINCATALOG", Quantity = 1, SalePrice = 3, TotalPrice = 100 },
            });

            var saved = new Order().Get(order.OrderID);
            // 10 + 2×4 + 1×3 = 21. The TotalPrice of 100 passed on the second item is not what the
            // order adds.
            Assert.Equal(21m, saved.TotalPrice);
            Assert.Equal(4, saved.Quantity);
            // 1 + 2×2.5 = 6. The SKU missing from the catalog adds no cost.
            Assert.Equal(6m, saved.ProductCost);
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var items = ctx.OrderDetailInfos.Where(i => i.OrderID == order.OrderID).OrderBy(i => i.OrderDetailID).ToList();
                // The first item's total is worked out as 2×4. The second keeps the 100 it was
                // given.
                Assert.Equal(new decimal?[] { 8m, 100m }, items.Select(i => i.TotalPrice));
                Assert.All(items, i => Assert.True(i.CreatedDate > DateTime.Now.AddMinutes(-5)));
            }
        }
    }
}
