using System.Linq;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    public class ShippingLabelTemplateTests
    {
        private readonly ShippingLabelTemplate templates = new ShippingLabelTemplate();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from its own empty
        /// databases.
        /// </summary>
        public ShippingLabelTemplateTests()
        {
            TestDatabase.Create();
        }

        [Fact]
        public void ManagesTemplates()
        {
            int small = templates.Insert(new ShippingLabelTemplateInfo { Name = "Small", LabelWidth = 100m, Xaml = "<Grid/>" });
            int big = templates.Insert(new ShippingLabelTemplateInfo { Name = "Big" });
            // GetAll is expected in name order, so "Big" comes before "Small" even though it was
            // inserted later.
            Assert.Equal(new[] { "Big", "Small" }, templates.GetAll().Select(t => t.Name));
            var info = templates.Get(small);
            Assert.Equal("<Grid/>", info.Xaml);

            info.Name = "Medium";
            info.LabelWidth = 120m;
            info.ShowBarcode = true;
            info.CountryFontSize = 9m;
            Assert.True(templates.Update(info));
            var stored = templates.Get(small);
            // Xaml is left as it was because this update did not change it.
            Assert.Equal(new object[] { "Medium", 120m, true, 9m, "<Grid/>" },
                new object[] { stored.Name, stored.LabelWidth, stored.ShowBarcode, stored.CountryFontSize, stored.Xaml });

            templates.Delete(big);
            Assert.Null(templates.Get(big));
            Assert.Single(templates.GetAll());
        }

        [Fact]
        public void CutsFieldsAndRejectsUnknownIds()
        {
            int id = templates.Insert(new ShippingLabelTemplateInfo
            {
                Name = new string('n', 70), ReturnAddress = new string('a', 600),
                TypeName = new string('t', 300), PostOfficePermissionNumber = new string('p', 70)
            });
            var stored = templates.Get(id);
            // Over-long fields are cut to 64, 512, 256 and 64 characters instead of making the
            // insert fail.
            Assert.Equal(new[] { 64, 512, 256, 64 },
                new[] { stored.Name.Length, stored.ReturnAddress.Length, stored.TypeName.Length, stored.PostOfficePermissionNumber.Length });

            stored.Name = new string('m', 65);
            templates.Update(stored);
            Assert.Equal(new string('m', 64), templates.Get(id).Name);
            // Updating an id that has no row returns false and does not create that row.
            Assert.False(templates.Update(new ShippingLabelTemplateInfo { TemplateID = id + 1, Name = "X" }));
            Assert.Null(templates.Get(id + 1));
        }
    }
}
