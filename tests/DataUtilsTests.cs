using System.Collections.Generic;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    public class DataUtilsTests
    {
        /// <summary>
        /// No attributes, so every property becomes a column in declaration order.
        /// </summary>
        private class Plain
        {
            public string SKU { get; set; }
            public int Quantity { get; set; }
        }

        /// <summary>
        /// Declares Quantity before SKU. Secret is marked not visible.
        /// </summary>
        private class Marked
        {
            public int Quantity { get; set; }
            [ColumnVisible("SKU")]
            public string SKU { get; set; }
            [ColumnVisible("Secret", false)]
            public string Secret { get; set; }
        }

        [Fact]
        public void ConvertToDataTableShowsOnlyVisibleColumns()
        {
            var plain = DataUtils.ConvertToDataTable(new List<Plain> { new Plain { SKU = "A", Quantity = 2 } });
            Assert.Equal(new[] { "SKU", "Quantity" }, new[] { plain.Columns[0].ColumnName, plain.Columns[1].ColumnName });
            // ToString compares the value whatever column type holds it.
            Assert.Equal("2", plain.Rows[0]["Quantity"].ToString());

            // Unmarked and visible columns each carry their own value; hidden ones get no column.
            var marked = DataUtils.ConvertToDataTable(new List<Marked> { new Marked { SKU = "B", Secret = "x", Quantity = 3 } });
            // Only Quantity and SKU remain.
            Assert.Equal(2, marked.Columns.Count);
            Assert.Equal("B", marked.Rows[0]["SKU"]);
            Assert.Equal("3", marked.Rows[0]["Quantity"].ToString());
            Assert.False(marked.Columns.Contains("Secret"));
        }

        [Fact]
        public void EnsureLengthCutsAndNullBecomesEmpty()
        {
            // Longer strings are cut to the maximum, and shorter ones come back unchanged.
            Assert.Equal("abc", DataUtils.EnsureLength("abcdef", 3));
            Assert.Equal("ab", DataUtils.EnsureLength("ab", 3));
            Assert.Equal(string.Empty, DataUtils.EnsureLength(null, 3));
            Assert.Equal(string.Empty, DataUtils.EnsureNotNull(null));
        }
    }
}
