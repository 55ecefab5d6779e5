using System;
using System.Collections.Generic;
using System.Linq;
using ZALTALIO.DataAccess;
using Xunit;
using static ZALTALIO.Tests.Seed;

namespace ZALTALIO.Tests
{
    public class OrderSearchTests
    {
        public OrderSearchTests()
        {
            TestDatabase.Create();
            // C1 holds an awaiting item imported at 23:00 on day 5. C2 has remarks and a hold. C3
            // was created on day 3 but its item was imported on day 2. C4 holds only a trashed
            // item.
            Order(new OrderInfo { OrderCode = "C1", ShopID = 1, ShippingMethodID = 10, CreatedDate = D(1) },
                Item("P1", 2, OrderStatusCode.AwaitingShipment, D(5, 23)), Item("P2", 1, OrderStatusCode.Trashed, D(5)));
            Order(new OrderInfo { OrderCode = "C2", ShopID = 2, ShippingMethodID = 20, CreatedDate = D(6) },
                Item("P1", 3, OrderStatusCode.AwaitingShipment, D(6), "fragile", OrderHoldingTypeCode.StockNotAvailable),
                Item("P3", 2, OrderStatusCode.AwaitingShipment, D(6), "fragile"));
            Order(new OrderInfo { OrderCode = "C3", ShopID = 1, ShippingMethodID = 20, CreatedDate = D(3) },
                Item("P3", 4, OrderStatusCode.Shipped, D(2)));
            Order(new OrderInfo { OrderCode = "C4", ShopID = 2, ShippingMethodID = 10, CreatedDate = D(2) },
                Item("P2", 7, OrderStatusCode.Trashed, D(2)));
        }

        /// <summary>
        /// Defaults to sorting by OrderID ascending, ten per page, first page.
        /// </summary>
        static string[] Find(OrderStatusCode? status = null, OrderHoldingTypeCode? hold = null, int? shop = null, List<int> ships = null,
            bool? remark = null, string field = null, string value = null, string dateField = null, DateTime? from = null, DateTime? to = null,
            string sort = "OrderID", string dir = "asc", int size = 10, int page = 1) =>
            new Order().Search(size, page, status, hold, shop, ships, remark, field, value, dateField, new TimeRange { TimeFrom = from, TimeTo = to }, sort, dir)
                .Select(o => o.OrderCode).ToArray();

        [Fact]
        public void SearchFiltersSortsAndPages()
        {
            Assert.Equal(new[] { "C1", "C3" }, Find(shop: 1));
            Assert.Equal(new[] { "C2", "C3" }, Find(ships: new List<int> { 20 }));
            Assert.Equal(new[] { "C3" }, Find(status: OrderStatusCode.Shipped));
            Assert.Equal(new[] { "C2" }, Find(hold: OrderHoldingTypeCode.StockNotAvailable));
            // Item defaults to an empty remark, which counts as no remark.
            Assert.Equal(new[] { "C2" }, Find(remark: true));
            Assert.Equal(new[] { "C1", "C3" }, Find(remark: false));
            // Created dates are C2 on day 6, C3 on day 3 and C1 on day 1. The direction word is
            // matched case-insensitively, and C4 is trashed.
            Assert.Equal(new[] { "C2", "C3", "C1" }, Find(sort: "CreatedDate", dir: "DESC"));
            // "descending" is accepted too. Page 2 of size 1 is the second order.
            Assert.Equal(new[] { "C3" }, Find(sort: "CreatedDate", dir: "descending", size: 1, page: 2));
        }

        [Fact]
        public void SearchRoutesFieldsToOrdersOrItems()
        {
            // The field name is matched case-insensitively. ProductCode is looked up on the items.
            Assert.Equal(new[] { "C2" }, Find(field: "orderCode", value: "C2"));
            Assert.Equal(new[] { "C2", "C3" }, Find(field: "ProductCode", value: "P3"));
            // CreatedDate is the order's date. C4 fits the range but is trashed.
            Assert.Equal(new[] { "C1" }, Find(dateField: "CreatedDate", from: D(1), to: D(2)));
            // ImportedDate is the item's date, so C3 matches on day 2 though created on day 3.
            Assert.Equal(new[] { "C3" }, Find(dateField: "ImportedDate", from: D(1), to: D(2)));
        }

        [Fact]
        public void SearchDateRangeIncludesTheWholeLastDay()
        {
            // TimeTo at midnight of day 5 still takes C1's item imported at 23:00.
            Assert.Equal(new[] { "C1" }, Find(dateField: "ImportedDate", from: D(5), to: D(5)));
        }

        [Fact]
        public void SearchLeavesOutTrashedUnlessAsked()
        {
            Assert.Equal(new[] { "C1", "C2", "C3" }, Find());
            // C1 counts as trashed through one item although another is awaiting shipment.
            Assert.Equal(new[] { "C1", "C4" }, Find(status: OrderStatusCode.Trashed));
        }

        [Fact]
        public void SearchRefusesUnknownNames()
        {
            Assert.Equal("sortFieldName", Assert.Throws<ArgumentException>(() => Find(sort: "Nope")).ParamName);
            // The direction must be a known word. Text after "asc" is refused.
            Assert.Equal("sortFieldType", Assert.Throws<ArgumentException>(() => Find(dir: "asc; drop")).ParamName);
            Assert.Equal("searchFieldName", Assert.Throws<ArgumentException>(() => Find(field: "Nope", value: "x")).ParamName);
            // "periorName" is the parameter name as Search throws it.
            Assert.Equal("periorName", Assert.Throws<ArgumentException>(() => Find(dateField: "Nope", from: D(1))).ParamName);
        }

        [Fact]
        public void ProductReportSumsSoldPerSkuWithCatalogProduct()
        {
            Product("P1", 2m);
            var report = new Order().CreateProductReport(null, null, null, null, null, null, null, null, null);
            // Sums over non-trashed items: P1 2+3=5, P3 2+4=6. P2 has only trashed items.
            Assert.Equal(new[] { "P1:5", "P3:6" }, report.Select(r => r.SKU + ":" + r.Sold));
            Assert.Equal("P1", report[0].ProductInfo.SKU);
            // P3 is not in the catalog.
            Assert.Null(report[1].ProductInfo);

            var filtered = new Order().CreateProductReport(OrderStatusCode.AwaitingShipment, null, 2, new List<int> { 20 }, true,
                "ProductCode", "1", "ImportedDate", new TimeRange { TimeFrom = D(6), TimeTo = D(6) });
            // Filters apply per item: C2's P3 fails the code filter "1", so only P1's 3 remain.
            Assert.Equal(new[] { "P1:3" }, filtered.Select(r => r.SKU + ":" + r.Sold));
            // Shipped items count toward Sold.
            Assert.Equal(new[] { "P3:4" }, new Order().CreateProductReport(null, null, 1, null, null, "OrderCode", "3", "CreatedDate",
                new TimeRange { TimeFrom = D(3), TimeTo = D(3) }).Select(r => r.SKU + ":" + r.Sold));
        }

        [Fact]
        public void PickingListSumsAwaitingShipmentItemsPerSku()
        {
            // Only AwaitingShipment items count: P1 2+3, P3 2. C3's shipped P3 is left out.
            Assert.Equal(new[] { "P1:5", "P3:2" }, Pick(null, null));
            // An empty TimeRange sets no date limit.
            Assert.Equal(new[] { "P1:3", "P3:2" }, Pick(new List<int> { 20 }, new TimeRange()));
            // Here CreatedDate filters the item date. C1 was created on day 1, yet its item from
            // 23:00 on day 5 matches.
            Assert.Equal(new[] { "P1:2" }, Pick(new List<int> { 10, 20 }, new TimeRange { TimeFrom = D(5), TimeTo = D(5) }));
            Assert.Equal("periorName", Assert.Throws<ArgumentException>(() => new Order().GetPickingList(null, "Nope", new TimeRange { TimeFrom = D(5) })).ParamName);
        }

        /// <summary>
        /// Sorted here, so the order GetPickingList returns does not matter.
        /// </summary>
        static string[] Pick(List<int> ships, TimeRange range) =>
            new Order().GetPickingList(ships, "CreatedDate", range).OrderBy(p => p.SKU).Select(p => p.SKU + ":" + p.Quantity).ToArray();
    }
}
