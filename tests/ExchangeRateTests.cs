using System.Linq;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    public class ExchangeRateTests
    {
        private readonly ExchangeRate rates = new ExchangeRate();

        public ExchangeRateTests()
        {
            TestDatabase.Create();
        }

        private int Add(string from, string to, decimal rate)
        {
            return rates.Insert(new ExchangeRateInfo { CurrencyFrom = from, CurrencyTo = to, Rate = rate });
        }

        [Fact]
        public void ConvertsWithTheStoredRate()
        {
            Add("USD", "EUR", 0.8m);
            Assert.Equal(0.8m, ExchangeRate.GetRate("USD", "EUR"));
            Assert.Equal(80m, ExchangeRate.Convert("USD", "EUR", 100m));
        }

        [Fact]
        public void InvertsReversePairsAndFallsBackToOne()
        {
            Add("USD", "EUR", 0.8m);
            Add("GBP", "JPY", 0m);
            // The reverse pair is inverted: 100 / 0.8 = 125.
            Assert.Equal(125m, ExchangeRate.Convert("EUR", "USD", 100m));
            // A stored zero rate is not inverted. The result falls back to 1.
            Assert.Equal(1m, ExchangeRate.GetRate("JPY", "GBP"));
            // Unknown pairs and identical currencies both give 1.
            Assert.Equal(1m, ExchangeRate.GetRate("USD", "CNY"));
            Assert.Equal(1m, ExchangeRate.GetRate("EUR", "EUR"));
        }

        [Fact]
        public void StoresSearchesUpdatesAndDeletesRecords()
        {
            // Currency codes are cut to 8 characters, so "USDOLLARS" becomes "USDOLLAR".
            int id = Add("USDOLLARS", "EUR", 0.8m);
            Add("GBP", "JPY", 150m);
            Assert.Equal("USDOLLAR", rates.Get(id).CurrencyFrom);
            Assert.Equal(2, rates.Count());
            // Not insertion order: GBP was added second yet comes first.
            Assert.Equal(new[] { "GBP", "USDOLLAR" }, rates.GetList(10, 1).Select(r => r.CurrencyFrom));
            // Both currency filters match parts of a code: "USD" in USDOLLAR, "EU" in EUR.
            Assert.Equal(id, rates.Search(10, 1, "USD", "EU", null).Single().ExchangeRateID);
            Assert.Equal(1, rates.SearchCount(null, "JP"));

            var info = rates.Get(id);
            info.CurrencyTo = "EUROZONES";
            info.Rate = 0.9m;
            rates.Update(info);
            // Update cuts to 8 characters as Insert does.
            Assert.Equal("EUROZONE", rates.Get(id).CurrencyTo);
            Assert.Equal(0.9m, rates.Get(id).Rate);

            rates.Delete(id);
            Assert.Null(rates.Get(id));
            Assert.Equal(1, rates.Count());
        }

        [Fact]
        public void PagesSortedAndUnsortedSearches()
        {
            var codes = new[] { "BBB", "DDD", "AAA", "CCC", "EEE" };
            foreach (string code in codes)
                Add(code, "USD", 1m);
            Add("FFF", "CNY", 1m);
            // Sorted descending the pages are EEE DDD | CCC BBB | AAA. FFF is left out by its
            // target currency.
            Assert.Equal(new[] { "CCC", "BBB" }, rates.Search(2, 2, null, "USD", "CurrencyFrom desc").Select(r => r.CurrencyFrom));
            var pages = new[] { 1, 2, 3 }.SelectMany(p => rates.Search(2, p, null, "USD", null)).Select(r => r.CurrencyFrom);
            // Without a sort, three pages of two give back all five in insertion order, with no
            // repeat or gap.
            Assert.Equal(codes, pages);
        }
    }
}
