using System.Collections.Generic;
using System.Linq;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    public class ProductCategoryTests
    {
        private readonly ProductCategory categories = new ProductCategory();

        public ProductCategoryTests()
        {
            TestDatabase.Create();
        }

        private int Add(string name, int? parent = null, int order = 0)
        {
            return categories.Insert(new ProductCategoryInfo { Name = name, ParentID = parent, DisplayOrder = order });
        }

        [Fact]
        public void ManagesCategories()
        {
            int toys = Add("Toys", order: 2);
            int books = Add("Books", order: 1);
            Assert.Equal("Toys", categories.GetName(toys));
            Assert.Equal(books, categories.GetCategoryID("Books"));
            // A missing name gives null.
            Assert.Null(categories.GetCategoryID("None"));
            Assert.Equal(2, categories.Count());
            // Sorted by DisplayOrder: Books (1) before Toys (2).
            Assert.Equal(new[] { books, toys }, categories.GetList(10, 1).Select(c => c.CategoryID));
            // Both names contain "o". Sorted by Name, page 2 of size 1 is Toys.
            Assert.Equal(toys, categories.Search(1, 2, "o", "Name").Single().CategoryID);
            Assert.Equal(1, categories.SearchCount("ook"));

            categories.Update(new ProductCategoryInfo { CategoryID = toys, Name = "Games", ParentID = books, DisplayOrder = 5 });
            var stored = categories.Get(toys);
            Assert.Equal(new object[] { "Games", books, 5 }, new object[] { stored.Name, stored.ParentID, stored.DisplayOrder });

            categories.Delete(books);
            Assert.Null(categories.Get(books));
        }

        [Fact]
        public void ListsSubCategoriesParentFirstThenDepthFirst()
        {
            int root = Add("Root");
            int a = Add("A", root);
            int b = Add("B", root);
            int a1 = Add("A1", a);
            Add("Other");
            // The root itself comes first, then depth-first: A, its child A1, then B. Other is not
            // under the root.
            Assert.Equal(new[] { root, a, a1, b }, categories.GetAllSubCategoryIDs(root));
            var container = new List<int>();
            // Returns only the direct children, but fills the container with every descendant
            // depth-first, without the root.
            Assert.Equal(new[] { a, b }, categories.GetSubCategory(root, container));
            Assert.Equal(new[] { a, a1, b }, container);
        }

        [Fact]
        public void DeleteDetachesOnlyItsProducts()
        {
            int gone = Add("Gone");
            int kept = Add("Kept");
            using (var ctx = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                ctx.ProductInfos.AddObject(new ProductInfo { SKU = "A", CategoryID = gone });
                ctx.ProductInfos.AddObject(new ProductInfo { SKU = "B", CategoryID = kept });
                ctx.SaveChanges();
            }
            categories.Delete(gone);
            using (var ctx = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                // Both products remain. Only the deleted category's product loses its CategoryID.
                Assert.Equal(new int?[] { null, kept }, ctx.ProductInfos.OrderBy(p => p.SKU).Select(p => p.CategoryID).ToArray());
            }
            Assert.Null(categories.Get(gone));
        }
    }
}
