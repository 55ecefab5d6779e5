using System.Linq;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    public class OrderSourceTests
    {
        private readonly OrderSource sources = new OrderSource();

        public OrderSourceTests()
        {
            TestDatabase.Create();
        }

        [Fact]
        public void ManagesOrderSources()
        {
            int ebay = sources.Insert(new OrderSourceInfo { Name = "eBay", Code = "EBAY", SyncEnabled = true });
            int amazon = sources.Insert(new OrderSourceInfo { Name = "Amazon", Code = "AMZ" });
            Assert.Equal("EBAY", sources.Get(ebay).Code);
            Assert.Equal(2, sources.Count());
            // Not insertion order: Amazon was added second yet comes first.
            Assert.Equal(new[] { amazon, ebay }, sources.GetList(10, 1).Select(s => s.SourceID));
            // Sorted by name descending, eBay comes first, so page 2 of size 1 holds Amazon.
            Assert.Equal(amazon, sources.Search(1, 2, null, null, "Name desc").Single().SourceID);
            // Both filters must match: the name contains "ma" and the code contains "AM".
            Assert.Equal(1, sources.SearchCount("ma", "AM"));
            Assert.Equal(new[] { "Amazon", "eBay" }, OrderSource.GetAll().Select(s => s.Name));
            Assert.Equal(ebay, OrderSource.GetSyncEnabled().Single().SourceID);
            Assert.Equal("eBay", OrderSource.GetName(ebay));
            Assert.Equal("AMZ", OrderSource.GetCode(amazon));
            Assert.Equal(amazon, OrderSource.GetID("AMZ"));

            sources.Update(new OrderSourceInfo { SourceID = amazon, Name = "Amazon US", Code = "AMZUS", SyncEnabled = true });
            sources.ChangeEnableDelete(true, amazon);
            var stored = sources.Get(amazon);
            Assert.Equal(new object[] { "Amazon US", "AMZUS", true, true }, new object[] { stored.Name, stored.Code, stored.SyncEnabled, stored.EnableDelete });

            sources.Delete(ebay);
            Assert.Null(sources.Get(ebay));
        }

        [Fact]
        public void UpdateKeepsEnableDeleteAndCutsFields()
        {
            int id = sources.Insert(new OrderSourceInfo { Name = "Shop", Code = "S" });
            sources.ChangeEnableDelete(true, id);
            // The passed info leaves EnableDelete false, yet the stored value stays true. Name is
            // cut to 32 and Code to 16.
            sources.Update(new OrderSourceInfo { SourceID = id, Name = new string('n', 40), Code = new string('c', 20) });
            var stored = sources.Get(id);
            Assert.True(stored.EnableDelete);
            Assert.Equal(new string('n', 32), stored.Name);
            Assert.Equal(new string('c', 16), stored.Code);
            // An unknown code gives 0 rather than throwing.
            Assert.Equal(0, OrderSource.GetID("NONE"));
        }
    }
}
