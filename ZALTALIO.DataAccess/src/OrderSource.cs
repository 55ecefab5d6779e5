/*
 * Reads and writes order source records. Each public method opens its own ZALTALIODataContext on
 * the main connection string, runs one query or change, then disposes it, so no tracked entities
 * carry over between calls. Insert and Update first pass the caller's record through ValidData,
 * which rewrites its string fields with per-field length limits before saving. Search and
 * SearchCount apply the same optional name and code filters, so a caller pages with one and gets
 * the total from the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALTALIO.Config;

namespace ZALTALIO.DataAccess
{
    public class OrderSource
    {
        public OrderSource() { }
        /// <summary>
        /// Returns SourceID only after SaveChanges, so if the store generates the key on insert,
        /// the returned value is that generated key.
        /// </summary>
        public int Insert(OrderSourceInfo oOrderSourceInfo)
        {
            ValidData(oOrderSourceInfo);
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                context.OrderSourceInfos.AddObject(oOrderSourceInfo);
                context.SaveChanges();

                return oOrderSourceInfo.SourceID;
            }

        }
        /// <summary>
        /// Changes the caller's object in place through DataUtils.EnsureLength, with limits of 32
        /// for Name, 16 for Code and 256 for each sync name.
        /// </summary>
        private void ValidData(OrderSourceInfo oOrderSourceInfo)
        {
            oOrderSourceInfo.Name = DataUtils.EnsureLength(oOrderSourceInfo.Name, 32);
            oOrderSourceInfo.Code = DataUtils.EnsureLength(oOrderSourceInfo.Code, 16);
            oOrderSourceInfo.SyncAssemblyName = DataUtils.EnsureLength(oOrderSourceInfo.SyncAssemblyName, 256);
            oOrderSourceInfo.SyncTypeName = DataUtils.EnsureLength(oOrderSourceInfo.SyncTypeName, 256);
        }

        public OrderSourceInfo Get(int sourceID)
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString)) {
                
                    // SingleOrDefault gives null when no row has this ID and throws if more than
                    // one does.
                    return context.OrderSourceInfos.Where(n => n.SourceID == sourceID).SingleOrDefault<OrderSourceInfo>();

            }
        }


        public IList<OrderSourceInfo> GetList(int pageSize, int pageIndex)
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString)) {
                
                     // Sorting by descending SourceID gives a fixed order for paging. Paginate
                     // takes the index before the size, the reverse of this method's parameters.
                     var olist = context.OrderSourceInfos.OrderByDescending(n => n.SourceID).Paginate(pageIndex, pageSize);

                    return olist.ToList<OrderSourceInfo>();
            }
        }

        public int Count()
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString)) {
                    return context.OrderSourceInfos.Count();
            }

        }
        /// <summary>
        /// Name and code filters are substring matches and are applied only when non-empty. Passing
        /// neither returns a page of all rows.
        /// </summary>
        public IList<OrderSourceInfo> Search(int pageSize, int pageIndex, string name, string code, string orderBy)
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString)) {
                var olist = context.OrderSourceInfos.AsQueryable();
                if (!string.IsNullOrEmpty(name))
                {
                    olist = olist.Where(n => n.Name.Contains(name));
                }
                if (!string.IsNullOrEmpty(code))
                {
                    olist = olist.Where(n => n.Code.Contains(code));
                }
                // orderBy is a string sort expression handed to a string-taking OrderBy overload.
                // When it is empty, no ordering is applied before Paginate.
                if (!string.IsNullOrEmpty(orderBy)) { olist = olist.OrderBy(orderBy); }
                olist = olist.Paginate(pageIndex, pageSize);
                return olist.ToList();
            }
        }

        /// <summary>
        /// Must keep the same filters as Search so that the total matches the pages Search returns.
        /// </summary>
        public int SearchCount(string name, string code)
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString)) {
                var olist = context.OrderSourceInfos.AsQueryable();
                if (!string.IsNullOrEmpty(name))
                {
                    olist = olist.Where(n => n.Name.Contains(name));
                }
                if (!string.IsNullOrEmpty(code))
                {
                    olist = olist.Where(n => n.Code.Contains(code));
                }
                return olist.Count();
            }
        }
        public void Update(OrderSourceInfo oOrderSourceInfo)
        {
            ValidData(oOrderSourceInfo);
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // The record must already exist. With no match, dborderSource is null and the next
                // assignment throws NullReferenceException.
                var dborderSource = context.OrderSourceInfos.Where(n => n.SourceID == oOrderSourceInfo.SourceID).FirstOrDefault();
                // Only these fields are copied onto the tracked entity. EnableDelete is left
                // untouched here and changes only through ChangeEnableDelete.
                dborderSource.SourceID = oOrderSourceInfo.SourceID;

                dborderSource.Name = oOrderSourceInfo.Name;
                dborderSource.Code = oOrderSourceInfo.Code;
                dborderSource.SyncEnabled = oOrderSourceInfo.SyncEnabled;
                dborderSource.SyncAssemblyName = oOrderSourceInfo.SyncAssemblyName;
                dborderSource.SyncTypeName = oOrderSourceInfo.SyncTypeName;
                
              
                context.SaveChanges();
            }
        }
        public void Delete(int sourceID)
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // As in Update, sourceID must match an existing row for DeleteObject to receive an
                // entity.
                var oorderSource = context.OrderSourceInfos.Where(n => n.SourceID == sourceID).FirstOrDefault();
                context.OrderSourceInfos.DeleteObject(oorderSource);
                context.SaveChanges();
            }
        }
        public void ChangeEnableDelete(bool enableDelete, int sourceID)
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var oorderSource = context.OrderSourceInfos.Where(n => n.SourceID == sourceID).FirstOrDefault();
                oorderSource.EnableDelete = enableDelete;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Loads every row sorted by Name with no paging, so the result grows with the table.
        /// </summary>
        public static IList<OrderSourceInfo> GetAll()
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString)) {
                 var olist = context.OrderSourceInfos.OrderBy(n => n.Name);

                    return olist.ToList();
            }
        }
        public static IList<OrderSourceInfo> GetSyncEnabled()
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Returns only rows with SyncEnabled set, in no particular order.
                var olist = context.OrderSourceInfos.Where(n => n.SyncEnabled);

                return olist.ToList();
            }
        }
        public static string GetName(int sourceID)
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Projects only Name. Returns null when no row matches.
                return context.OrderSourceInfos.Where(n => n.SourceID == sourceID).Select(n => n.Name).SingleOrDefault<string>();
            }
        }
        public static string GetCode(int sourceID)
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                return context.OrderSourceInfos.Where(n => n.SourceID == sourceID).Select(n => n.Code).SingleOrDefault<string>();
            }
        }
        public static int GetID(string code)
        {
            using (var context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // When no row has this code, the result is default(int), which is 0. A caller
                // cannot tell that apart from a real SourceID of 0. Duplicate codes make
                // SingleOrDefault throw.
                return context.OrderSourceInfos.Where(n => n.Code == code).Select(n => n.SourceID).SingleOrDefault<int>();
            }
        }
        
        
    }
}
