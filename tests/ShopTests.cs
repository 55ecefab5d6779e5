using System;
using System.Linq;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    public class ShopTests
    {
        readonly Shop shop = new Shop();

        public ShopTests()
        {
            TestDatabase.Create();
        }

        int Add(string code, int sourceID, bool enabled = true, string token = "t", DateTime? expires = null)
        {
            return shop.Insert(new ShopInfo { ShopCode = code, ShopName = code + " shop", OrderSourceID = sourceID, Enabled = enabled, Token = token, TokenHardExpirationTime = expires });
        }

        [Fact]
        public void StoresListsAndUpdatesShops()
        {
            int a = Add("A", 1), b = Add("B", 2, enabled: false), c = Add("C", 1);
            Assert.Equal("B shop", shop.Get(b).ShopName);
            Assert.Equal("A shop", Shop.GetName(a));
            // GetAvailable leaves out the disabled shop B.
            Assert.Equal(new[] { a, c }, shop.GetAvailable().Select(s => s.ShopID));
            // The second argument is the page number, starting at 1, and newest shops come first:
            // page 1 holds C and B, and page 2 holds A.
            Assert.Equal(new[] { c, b }, shop.GetList(2, 1).Select(s => s.ShopID));
            Assert.Equal(new[] { a }, shop.GetList(2, 2).Select(s => s.ShopID));
            Assert.Equal(3, shop.Count());
            // "C s" matches only the name "C shop". Every other filter is left null.
            Assert.Equal(new[] { c }, shop.Search(10, 1, null, null, null, null, "C s", null, null, null, null, null, null, null, null, 1, null, null, null, null).Select(s => s.ShopID));
            Assert.Equal(2, shop.SearchCount(null, null, null, null, "shop", null, null, null, null, null, null, null, null, 1, null, null, null));
            shop.ChangeEnabled(false, c);
            Assert.Equal(new[] { a }, shop.GetListByOrderSourceID(1).Select(s => s.ShopID));
            // The count still includes the disabled shop C, while GetListByOrderSourceID returns
            // only the enabled one.
            Assert.Equal(2, shop.CountByOrderSourceID(1));
            ShopInfo changed = shop.Get(a);
            changed.ShopCode = "A2";
            changed.OrderSourceID = 2;
            Assert.True(shop.Update(changed));
            Assert.Equal("A2", shop.Get(a).ShopCode);
            Assert.Equal(2, shop.CountByOrderSourceID(2));
        }

        [Fact]
        public void RefusesACodeAnotherShopHas()
        {
            int a = Add("A", 1);
            Add("B", 1);
            // Insert returns 0 for a code another shop already has, even under a different order
            // source.
            Assert.Equal(0, Add("A", 2));
            ShopInfo info = shop.Get(a);
            // Saving a shop with its own unchanged code succeeds, so the uniqueness check skips
            // the shop itself.
            Assert.True(shop.Update(info));
            info.ShopCode = "B";
            Assert.False(shop.Update(info));
            Assert.Equal("A", shop.Get(a).ShopCode);
            Assert.Equal(2, shop.Count());
        }

        [Fact]
        public void FindsShopsByTokenExpiry()
        {
            int ebay = new OrderSource().Insert(new OrderSourceInfo { Code = OrderSourceCode.EBay });
            int other = new OrderSource().Insert(new OrderSourceInfo { Code = "Amazon" });
            DateTime now = DateTime.Now;
            int soon = Add("SOON", other, expires: now.AddDays(3));
            int off = Add("OFF", other, enabled: false, expires: now.AddDays(3));
            int past = Add("PAST", ebay, expires: now.AddDays(-1));
            Add("NOTOKEN", ebay, token: "", expires: now.AddDays(30));
            Add("OTHER", other, expires: now.AddDays(30));
            Add("NONE", ebay);
            // Shops that are already past expiry or expire within 7 days count here, but only
            // enabled ones, so OFF is left out. Expiry 30 days away, or none at all, does not
            // count.
            Assert.Equal(new[] { soon, past }, shop.GetTokenExpiredShops(7).Select(s => s.ShopID).OrderBy(i => i));
            // Unlike GetTokenExpiredShops, this list keeps the disabled shop.
            Assert.Equal(new[] { soon, off, past }, Shop.GetExpiredList().Select(s => s.ShopID).OrderBy(i => i));
            // No eBay shop qualifies yet: PAST has expired, NOTOKEN has an empty token, and NONE
            // has no expiry.
            Assert.Null(Shop.GeteBayLinkedShop());
            int later = Add("LATER", ebay, expires: now.AddDays(30));
            Assert.Equal(later, Shop.GeteBayLinkedShop().ShopID);
        }

        [Fact]
        public void DeleteTakesTheShopsOrdersItemsAndLogs()
        {
            int gone = Add("GONE", 1), kept = Add("KEPT", 1);
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                foreach (int id in new[] { gone, kept })
                {
                    var order = new OrderInfo { ShopID = id, OrderSourceID = 1, CreatedDate = DateTime.Now };
                    ctx.OrderInfos.AddObject(order);
                    ctx.SyncLogInfos.AddObject(new SyncLogInfo { ShopID = id });
                    // Saving inside the loop gives order.OrderID its value before the detail row
                    // uses it.
                    ctx.SaveChanges();
                    ctx.OrderDetailInfos.AddObject(new OrderDetailInfo { OrderID = order.OrderID, ProductCode = "P" + id, CreatedDate = DateTime.Now, ImportedDate = DateTime.Now, LastUpdatedDate = DateTime.Now });
                }
                ctx.SaveChanges();
            }
            shop.Delete(gone);
            Assert.Null(shop.Get(gone));
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                Assert.Equal(new[] { kept }, ctx.OrderInfos.Select(o => o.ShopID).ToArray());
                Assert.Equal(new[] { "P" + kept }, ctx.OrderDetailInfos.Select(d => d.ProductCode).ToArray());
                Assert.Equal(new[] { kept }, ctx.SyncLogInfos.Select(l => l.ShopID).ToArray());
            }
        }
    }
}
