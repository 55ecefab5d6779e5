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
            Assert.Equal("China", Country.Get("CN ").EnglishName);
            Assert.Equal("China", Country.GetCountryName("CN"));
            Assert.Equal("CN", Country.GetTwoISOCode("China"));
            Assert.Equal("中国", Country.GetChineseName("CN"));
        }
    }
}
