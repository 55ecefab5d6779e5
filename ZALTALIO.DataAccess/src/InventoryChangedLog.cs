/*
 * Data-access methods for inventory change log records: insert, fetch by ID, paged listing,
 * filtered search with matching counts, update and delete. Each method opens its own
 * CatalogDataContext on the catalog connection string and disposes it before returning, so no
 * context or tracking state is shared between calls. List and count methods come in pairs whose
 * filters must match so callers can page through results consistently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// 库存变更日志DAL
    /// </summary>
    public class InventoryChangedLog
    {
        /// <summary>
        /// 增加库存变更日志
        /// </summary>
        public static int Insert(InventoryChangedLogInfo oProductStockChangeLogInfo)
        {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                // Registers the new record with the context; nothing reaches the database until
                // SaveChanges on the next line.
                cdc.InventoryChangedLogInfos.AddObject(oProductStockChangeLogInfo);
                cdc.SaveChanges();
                // Reads LogID from the caller's object after the save; if the store generates the
                // key, the save writes it back onto this same object.
                return oProductStockChangeLogInfo.LogID;
            }
        }
        /// <summary>
        /// 取库存变更日志对象
        /// </summary>
        public InventoryChangedLogInfo Get(int logID)
        {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                // Gives null when no record has this ID, and throws if more than one matches.
                return cdc.InventoryChangedLogInfos.Where(o => o.LogID == logID).SingleOrDefault();
            }
        }
        /// <summary>
        /// 取库存变更日志列表
        /// </summary>
        public IList<InventoryChangedLogInfo> GetList(int pageSize, int pageIndex)
        {
            IQueryable<InventoryChangedLogInfo> iqLogInfo;
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                // Sorts newest first by LogID before paging, so page order stays stable between
                // calls.
                iqLogInfo = cdc.InventoryChangedLogInfos.OrderByDescending(o => o.LogID).Paginate(pageIndex, pageSize);
                // ToList runs the query while the context is still open; returning the deferred
                // query would fail once the using block disposes the context.
                return iqLogInfo.ToList();
            }
        }
        /// <summary>
        /// 取库存变更日志列表行数
        /// </summary>
        public int Count()
        {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                return cdc.InventoryChangedLogInfos.Count();
            }
        }
        /// <summary>
        /// 查询库存变更日志
        /// </summary>
        public IList<InventoryChangedLogInfo> Search(int pageSize, int pageIndex, int? productID, string sKU, int? storageID, string userName, DateTime? createdDate, InventoryChangedActionType? inventoryChangedActionType, string orderBy)
        {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                IQueryable<InventoryChangedLogInfo> iqLogInfo = cdc.InventoryChangedLogInfos.AsQueryable();
                // The day window is computed outside the query so the database compares against
                // two plain values. A createdDate at 15:30 on some day gives midnight of that day
                // up to, but not including, the next midnight. When createdDate is null this still
                // runs, but the filter below is skipped.
                DateTime dayStart = createdDate.GetValueOrDefault().Date, dayEnd = dayStart.AddDays(1);
                if (productID.HasValue)
                    iqLogInfo = iqLogInfo.Where(o => o.ProductID == productID.Value);
                if (!string.IsNullOrEmpty(sKU))
                    iqLogInfo = iqLogInfo.Where(o => o.SKU.Contains(sKU));
                if (createdDate.HasValue)
                    iqLogInfo = iqLogInfo.Where(o => o.CreatedDate >= dayStart && o.CreatedDate < dayEnd);
                if (inventoryChangedActionType.HasValue)
                    iqLogInfo = iqLogInfo.Where(o => o.ActionType == (short)inventoryChangedActionType);
                if (!string.IsNullOrEmpty(orderBy))
                    iqLogInfo = iqLogInfo.OrderBy(orderBy);
                iqLogInfo = iqLogInfo.Paginate(pageIndex, pageSize);
                return iqLogInfo.ToList();
            }
        }
        /// <summary>
        /// 查询库存变更日志行数
        /// </summary>
        public int SearchCount(int? productID, string sKU, int? storageID, string userName, DateTime? createdDate, InventoryChangedActionType? inventoryChangedActionType)
        {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                // Repeats the filters of Search without ordering or paging, so the total matches
                // the rows Search pages through. A filter changed in one method has to be changed
                // in the other.
                IQueryable<InventoryChangedLogInfo> iqLogInfo = cdc.InventoryChangedLogInfos.AsQueryable();
                DateTime dayStart = createdDate.GetValueOrDefault().Date, dayEnd = dayStart.AddDays(1);
                if (productID.HasValue)
                    iqLogInfo = iqLogInfo.Where(o => o.ProductID == productID.Value);
                if (!string.IsNullOrEmpty(sKU))
                    iqLogInfo = iqLogInfo.Where(o => o.SKU.Contains(sKU));
                if (createdDate.HasValue)
                    iqLogInfo = iqLogInfo.Where(o => o.CreatedDate >= dayStart && o.CreatedDate < dayEnd);
                if (inventoryChangedActionType.HasValue)
                    iqLogInfo = iqLogInfo.Where(o => o.ActionType == (short)inventoryChangedActionType);
                return iqLogInfo.Count();
            }
        }
        /// <summary>
        /// 取库存变更日志列表
        /// </summary>
        public IList<InventoryChangedLogInfo> GetListByProductID(int productID, int pageSize, int pageIndex)
        {
            IQueryable<InventoryChangedLogInfo> iqLogInfo;
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                // Same newest-first paging as GetList, limited to one product.
                iqLogInfo = cdc.InventoryChangedLogInfos.Where(o => o.ProductID == productID).OrderByDescending(o => o.LogID).Paginate(pageIndex, pageSize);
                return iqLogInfo.ToList();
            }
        }
        /// <summary>
        /// 取库存变更日志行数
        /// </summary>
        public int CountByProductID(int productID)
        {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                // Total for the same product filter, for paging GetListByProductID.
                int count = cdc.InventoryChangedLogInfos.Where(o => o.ProductID == productID).Count();
                return count;
            }
        }
        /// <summary>
        /// 修改库存变更日志
        /// </summary>
        public void Update(InventoryChangedLogInfo oProductStockChangeLogInfo)
        {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                // Loads the stored row so that only the assigned properties below are changed;
                // other columns keep their stored values.
                InventoryChangedLogInfo entity = cdc.InventoryChangedLogInfos.Where(o => o.LogID == oProductStockChangeLogInfo.LogID).FirstOrDefault();
                entity.LogID = oProductStockChangeLogInfo.LogID;
                entity.ProductID = oProductStockChangeLogInfo.ProductID;
                entity.OldQuantity = oProductStockChangeLogInfo.OldQuantity;
                entity.NewQuantity = oProductStockChangeLogInfo.NewQuantity;
                entity.CreatedDate = oProductStockChangeLogInfo.CreatedDate;
                entity.ActionType = oProductStockChangeLogInfo.ActionType;
                // Writes only the changes the context tracked on the loaded entity.
                cdc.SaveChanges();

            }
        }
        /// <summary>
        /// 删除库存变更日志
        /// </summary>
        public void Delete(int logID)
        {
            using (CatalogDataContext cdc = new CatalogDataContext(DataConfig.CatalogDBConnectionString))
            {
                InventoryChangedLogInfo entity = cdc.InventoryChangedLogInfos.Where(o => o.LogID == logID).FirstOrDefault();
                // An ID that matches no record leaves the database untouched and raises no error.
                if (entity != null)
                {
                    cdc.InventoryChangedLogInfos.DeleteObject(entity);
                    cdc.SaveChanges();
                }
            }
        }
    }
}
