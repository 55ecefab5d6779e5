using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    public class PagerTests
    {
        [Fact]
        public void PageCountAddsAPageForTheRest()
        {
            // 45 over 20 per page is two full pages plus the rest, so 3. Exactly 40 gives 2.
            Assert.Equal(3, new Pager(20) { RecorderCount = 45 }.PageCount);
            Assert.Equal(2, new Pager(20) { RecorderCount = 40 }.PageCount);
        }
    }
}
