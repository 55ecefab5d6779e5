using System.Linq;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    public class CountryTests
    {
        public CountryTests()
        {
            TestDatabase.Create();
        }

        [Fact]
        public void LooksUpByCodeAndName()
        {
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                ctx.CountryInfos.AddObject(new CountryInfo { TwoLetterISO = "CN", EnglishName = "China", ChineseName = "中国" });
                ctx.SaveChanges();
            }
            // The trailing space in the code still finds the country.
            Assert.Equal("China", Country.Get("CN ").EnglishName);
            Assert.Equal("China", Country.GetCountryName("CN"));
            Assert.Equal("CN", Country.GetTwoISOCode("China"));
            Assert.Equal("中国", Country.GetChineseName("CN"));
        }

        [Fact]
        public void CachesFoundChineseNamesButNotMisses()
        {
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Q1 is found and cached. The Q2 miss must not be cached, or the later insert
                // would stay hidden.
                ctx.CountryInfos.AddObject(new CountryInfo { TwoLetterISO = "Q1", ChineseName = "旧" });
                ctx.SaveChanges();
                Assert.Equal("旧", Country.GetChineseName("Q1"));
                Assert.Null(Country.GetChineseName("Q2"));
                ctx.CountryInfos.Single(c => c.TwoLetterISO == "Q1").ChineseName = "新";
                ctx.CountryInfos.AddObject(new CountryInfo { TwoLetterISO = "Q2", ChineseName = "二" });
                ctx.SaveChanges();
            }
            // The cached name wins over the value changed in the database.
            Assert.Equal("旧", Country.GetChineseName("Q1"));
            // Q2 was a miss before, so it is read fresh.
            Assert.Equal("二", Country.GetChineseName("Q2"));
        }
    }
}
