/*
 * Reads and writes product category rows through CatalogDataContext, opening a new context for
 * each call and disposing it before returning. The getters look up names and IDs and walk the
 * parent/child links depth first to collect every category beneath a given one. The CRUD part
 * covers insert, single fetch, paged listing, name search with matching counts, and update. Delete
 * first detaches products from the category and then removes the category row.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace ZALTALIO.DataAccess {
    public class ProductCategory {
        #region Getters

        /// <summary>
        /// Method to get product category name from the id of the category.
        /// </summary>
        /// <param name="categoryID">
        /// CategoryID of the product category to get the name of
        /// </param>
        /// <returns>
        /// Name of the product category
        /// </returns>
        public string GetName(int categoryID) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                // SingleOrDefault returns null when no category has this ID and throws if more
                // than one row matches.
                string sResult =
                    cdc.ProductCategoryInfos
                    .Where(i => i.CategoryID == categoryID)
                    .Select(i => i.Name)
                    .SingleOrDefault();
                return sResult;
            }
        }

        public int? GetCategoryID(string name) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                // The cast to int? makes an unknown name come back as null rather than 0, so
                // callers can tell "not found" from a real ID.
                int? iResult =
                    cdc.ProductCategoryInfos
                    .Where(i => i.Name == name)
                    .Select(i => (int?)i.CategoryID)
                    .SingleOrDefault();
                return iResult;
            }
        }

        /// <summary>
        /// Method to recursively extract all the child category ids of the passed category id.
        /// </summary>
        /// <param name="parentCategoryID">
        /// The parent category id whose child ids are to be extracted.
        /// </param>
        /// <returns>
        /// A list of the passed parent category id and all of its child category ids.
        /// </returns>
        public List<int> GetAllSubCategoryIDs(int parentCategoryID) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                // The requested ID goes in first, so the result is never empty, even for a missing
                // or childless category.
                var innerResult = new List<int>();
                innerResult.Add(parentCategoryID);
                var queryResult =
                    cdc.ProductCategoryInfos
                    .Where(i => i.ParentID == parentCategoryID)
                    .Select(i => i.CategoryID);
                // Each direct child is added and then fully expanded before the next sibling,
                // giving depth-first pre-order. Example: if 1 has children 2 and 3, and 2 has
                // child 4, then GetAllSubCategoryIDs(1) gives [1, 2, 4, 3]. The parent links must
                // form a tree, because a cycle would keep the recursion going without end.
                foreach (var item in queryResult) {
                    innerResult.Add(item);
                    GetSubCategory(item, innerResult);
                }
                return innerResult;
            }
        }

        /// <summary>
        /// Method to recursively extract all the child category ids of the passed category id
        /// into the passed container.
        /// </summary>
        /// <param name="parentCategoryID">
        /// The parent category id whose child ids are to be extracted.
        /// </param>
        /// <returns>
        /// A list of the direct child category ids of the passed parent category id.
        /// </returns>
        public List<int> GetSubCategory(int parentCategoryID, IList<int> container) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                // ToList runs the query before recursing, so each level's child IDs are fetched in
                // full inside this level's own context.
                List<int> innerResult =
                    (from item in cdc.ProductCategoryInfos
                     where item.ParentID == parentCategoryID
                     select item.CategoryID).ToList();
                // The container collects every descendant across all levels, while the return
                // value holds only the direct children of parentCategoryID.
                foreach (var item in innerResult) {
                    container.Add(item);
                    GetSubCategory(item, container);
                }
                return innerResult;
            }
        }

        #endregion

        #region CRUD

        public int Insert(ProductCategoryInfo oProductCategoryInfo) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                cdc.ProductCategoryInfos.AddObject(oProductCategoryInfo);
                cdc.SaveChanges();
                // The ID is read after SaveChanges, so a key value generated by the store during
                // the save is what gets returned.
                return oProductCategoryInfo.CategoryID;
            }
        }

        public ProductCategoryInfo Get(int categoryID) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                ProductCategoryInfo oProductCategoryInfo = cdc.ProductCategoryInfos.Where(i => i.CategoryID == categoryID).SingleOrDefault();
                return oProductCategoryInfo;
            }
        }

        public IList<ProductCategoryInfo> GetList(int pageSize, int pageIndex) {
            IQueryable<ProductCategoryInfo> iqResult;
            IList<ProductCategoryInfo> lResult;
            // The query is materialized with ToList inside the using block, because the context is
            // disposed once the block ends.
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                iqResult =
                    cdc.ProductCategoryInfos
                    .OrderBy(i => i.DisplayOrder)
                    .Paginate(pageIndex, pageSize);
                lResult = iqResult.ToList();
            }
            return lResult;
        }

        public int Count() {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                return cdc.ProductCategoryInfos.Count();
            }
        }

        public IList<ProductCategoryInfo> Search(int pageSize, int pageIndex, string name, string orderBy) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                IQueryable<ProductCategoryInfo> items = cdc.ProductCategoryInfos.AsQueryable();
                // An empty or null name skips the filter, so every category is searched. Contains
                // matches the name anywhere in the text.
                if (!string.IsNullOrEmpty(name)) { items = items.Where(i => i.Name.Contains(name)); }
                // Without orderBy, no ordering is applied before paging.
                if (!string.IsNullOrEmpty(orderBy)) { items = items.OrderBy(orderBy); }
                items = items.Paginate(pageIndex, pageSize);
                return items.ToList();
            }
        }

        public int SearchCount(string name) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                IQueryable<ProductCategoryInfo> items = cdc.ProductCategoryInfos.AsQueryable();
                // This applies the same name filter as Search, so the total matches the rows that
                // Search pages through.
                if (!string.IsNullOrEmpty(name)) { items = items.Where(i => i.Name.Contains(name)); }
                return items.Count();
            }
        }

        public void Update(ProductCategoryInfo oProductCategoryInfo) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                // The category must exist. FirstOrDefault returns null otherwise, and the
                // assignments below would then throw.
                ProductCategoryInfo oProductCategoryInfo_Update =
                    cdc.ProductCategoryInfos
                    .Where(i => i.CategoryID == oProductCategoryInfo.CategoryID).FirstOrDefault();
                // The four fields are copied onto the tracked entity, so SaveChanges writes the
                // changed values back to its row.
                oProductCategoryInfo_Update.CategoryID = oProductCategoryInfo.CategoryID;
                oProductCategoryInfo_Update.Name = oProductCategoryInfo.Name;
                oProductCategoryInfo_Update.ParentID = oProductCategoryInfo.ParentID;
                oProductCategoryInfo_Update.DisplayOrder = oProductCategoryInfo.DisplayOrder;
                cdc.SaveChanges();
            }
        }

        public void Delete(int categoryID) {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString)) {
                // Product rows pointing at this category are set to null before the category is
                // removed. The {0} placeholder sends categoryID as a command parameter. This
                // statement runs even when no such category exists.
                cdc.ExecuteStoreCommand(
                    "UPDATE ProuctInfo SET CategoryID = null WHERE CategoryID = {0}",
                    categoryID);
                ProductCategoryInfo oProductCategoryInfo_Delete =
                    cdc.ProductCategoryInfos
                    .Where(i => i.CategoryID == categoryID).FirstOrDefault();
                // A missing category is skipped quietly, so deleting an unknown ID does not throw.
                if (oProductCategoryInfo_Delete != null) {
                    cdc.ProductCategoryInfos.DeleteObject(oProductCategoryInfo_Delete);
                    cdc.SaveChanges();
                }
            }
        }

        #endregion

    }
}
