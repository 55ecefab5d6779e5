using System;
using System.Linq;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    public class InventoryChangedLogTests
    {
        readonly InventoryChangedLog log = new InventoryChangedLog();

        public InventoryChangedLogTests()
        {
            TestDatabase.Create();
        }

        static int Add(int productID, string sku, DateTime created, InventoryChangedActionType type = InventoryChangedActionType.ManualChanged)
        {
            // Quantities are always 1 to 2. The action type is stored as a short.
            return InventoryChangedLog.Insert(new InventoryChangedLogInfo { ProductID = productID, SKU = sku, OldQuantity = 1, NewQuantity = 2, CreatedDate = created, ActionType = (short)type });
        }

        [Fact]
        public void StoresListsUpdatesAndDeletesLogs()
        {
            int a = Add(1, "A", DateTime.Now), b = Add(2, "B", DateTime.Now), c = Add(1, "C", DateTime.Now);
            Assert.Equal("B", log.Get(b).SKU);
            // Newest first: c and b on page 1, a on page 2.
            Assert.Equal(new[] { c, b }, log.GetList(2, 1).Select(l => l.LogID));
            Assert.Equal(new[] { a }, log.GetList(2, 2).Select(l => l.LogID));
            Assert.Equal(3, log.Count());
            // Product 1 has c and a. With one per page, the second page is a.
            Assert.Equal(new[] { a }, log.GetListByProductID(1, 1, 2).Select(l => l.LogID));
            Assert.Equal(2, log.CountByProductID(1));
            InventoryChangedLogInfo info = log.Get(a);
            info.ProductID = 2;
            info.NewQuantity = 7;
            log.Update(info);
            InventoryChangedLogInfo stored = log.Get(a);
            // Update writes ProductID and NewQuantity and leaves SKU as it was.
            Assert.Equal(new object[] { 2, "A", 7 }, new object[] { stored.ProductID, stored.SKU, stored.NewQuantity });
            log.Delete(b);
            // Deleting an ID that does not exist throws nothing.
            log.Delete(99);
            Assert.Null(log.Get(b));
            Assert.Equal(2, log.Count());
        }

        [Fact]
        public void SearchFiltersByProductSkuDayAndAction()
        {
            DateTime day = new DateTime(2024, 5, 1);
            Add(1, "XAB1", day);
            // One second before midnight, still on the same day.
            Add(1, "AB2", day.AddSeconds(86399), InventoryChangedActionType.OrderReserved);
            Add(2, "CD", day.AddDays(1));
            // 23:00 on the day before.
            Add(2, "ABC", day.AddDays(-1).AddHours(23), InventoryChangedActionType.OrderDeduction);
            // Sorted SKUs, then "/" and SearchCount, so each assert also checks that list and
            // count agree.
            Func<int?, string, DateTime?, InventoryChangedActionType?, string> skus = (p, sku, date, type) =>
                string.Join(",", log.Search(10, 1, p, sku, null, null, date, type, "SKU").Select(l => l.SKU)) + "/" + log.SearchCount(p, sku, null, null, date, type);
            Assert.Equal("AB2,XAB1/2", skus(1, null, null, null));
            // The SKU filter matches a substring, so XAB1 matches "AB".
            Assert.Equal("AB2,ABC,XAB1/3", skus(null, "AB", null, null));
            // Only the day counts, not 15:00: 00:00 through 23:59:59 are included, the next day is
            // not.
            Assert.Equal("AB2,XAB1/2", skus(null, null, day.AddHours(15), null));
            Assert.Equal("AB2/1", skus(null, null, null, InventoryChangedActionType.OrderReserved));
            Assert.Equal("ABC/1", skus(2, "B", day.AddDays(-1), InventoryChangedActionType.OrderDeduction));
            // The default action of Add is ManualChanged.
            Assert.Equal("CD,XAB1/2", skus(null, null, null, InventoryChangedActionType.ManualChanged));
        }
    }
}
