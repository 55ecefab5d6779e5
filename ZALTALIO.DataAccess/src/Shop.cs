/*
 * Reads and writes shop records in the ShopInfos table of the main database, including each shop's
 * code, name, credentials, token and token hard-expiration time. Every method opens its own
 * short-lived data context from DataConfig.MainDBConnectionString and disposes it before
 * returning, so the class holds no state and calls can come in any order. Results are materialized
 * with ToList, Count or a single-row query while the context is still open. Insert and Update both
 * pass the entity through ValidData first and both refuse a ShopCode already used by another shop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALTALIO.Config;

namespace ZALTALIO.DataAccess
{
    public class Shop
    {
        /// <summary>
        /// 根据 ID 获取 名称
        /// </summary>
        public static string GetName(int shopID)
        {
            // Returns null when no shop has this ID; SingleOrDefault throws if more than one row
            // matches.
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var aItem = db.ShopInfos
                    .Where(a => a.ShopID == shopID)
                    .Select(a => a.ShopName)
                    .SingleOrDefault();

                return aItem;
            }
        }


        /// <summary>
        /// 获取 即将过期的 eBay 用户
        /// </summary>
        /// <param name="durationDays">距离过期的天数</param>
        /// <returns></returns>
        public IList<ShopInfo> GetTokenExpiredShops(int durationDays)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Example: with durationDays = 3, the cutoff is local now plus three days. Enabled
                // shops whose hard expiration falls on or before that moment are returned,
                // including those already past it. A negative value moves the cutoff into the
                // past.
                DateTime date = DateTime.Now.AddDays(durationDays);  // 过期时间
                var items = db.ShopInfos
                    .Where(a => a.TokenHardExpirationTime <= date && a.Enabled == true);
                // ToList runs the query before the context is disposed; returning the unevaluated
                // query would fail once the using block ends.
                return items.ToList();
            }
        }



        /// <summary>
        /// 添加
        /// </summary>
        public int Insert(ShopInfo oShopInfo)
        {
            // Field normalisation runs before the duplicate check, so the ShopCode compared below
            // is the value after DataUtils.EnsureLength.
            ValidData(oShopInfo);

            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                bool exists = db.ShopInfos
                    .Any(a => a.ShopCode == oShopInfo.ShopCode);

                // A duplicate ShopCode is reported as 0 instead of an exception, so callers must
                // treat 0 as "not inserted".
                if (exists)
                {
                    return 0;
                }

                db.ShopInfos.AddObject(oShopInfo);
                db.SaveChanges();

                // ShopID is read after SaveChanges, so a key generated by the database is the
                // value returned.
                return oShopInfo.ShopID;
            }
        }

        /// <summary>
        /// 根据 ID 获取
        /// </summary>
        public ShopInfo Get(int shopID)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var oShopInfo = db.ShopInfos
                    .Where(a => a.ShopID == shopID)
                    .SingleOrDefault();

                return oShopInfo;
            }
        }

        /// <summary>
        /// 获取可用的
        /// </summary>
        public IList<ShopInfo> GetAvailable()
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Only enabled shops are returned, sorted alphabetically by name.
                var items = db.ShopInfos
                    .Where(m => m.Enabled)
                    .OrderBy(m => m.ShopName);

                return items.ToList();
            }
        }



        /// <summary>
        /// 获取 列表
        /// </summary>
        public IList<ShopInfo> GetList(int pageSize, int pageIndex)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Sorting by ShopID descending puts the highest IDs first and gives Paginate a
                // fixed order, so the same page index returns the same rows on repeated calls.
                var items = db.ShopInfos
                    .OrderByDescending(a => a.ShopID)
                    .Paginate(pageIndex, pageSize);

                return items.ToList();
            }
        }

        /// <summary>
        /// Unlike GetTokenExpiredShops, this uses a fixed seven-day window and a strict comparison,
        /// and it includes disabled shops. Shops with no expiration time are left out by the
        /// HasValue test.
        /// </summary>
        public static IList<ShopInfo> GetExpiredList()
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var perior = DateTime.Now.AddDays(7);
                var items = db.ShopInfos
                    .Where(a => a.TokenHardExpirationTime.HasValue && a.TokenHardExpirationTime < perior);

                return items.ToList();
            }
        }

        /// <summary>
        /// 获取数量
        /// </summary>
        public int Count()
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                return db.ShopInfos.Count();
            }
        }

        /// <summary>
        /// 按条件 搜索
        /// </summary>
        public IList<ShopInfo> Search(int pageSize, int pageIndex, string shopMaster, string market,
            string shopCode, string password, string shopName, string remark,
            int? storageID, string appID, string certID, string devID, string token, string siteCodeType, string currencyType,
            int? orderSourceID, DateTime? TokenHardExpirationTime, string developerPassword, string developerLoginName, string orderBy)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Each supplied criterion adds a Where clause, so all criteria must match. A null
                // or empty string, or a null nullable value, leaves that criterion out entirely.
                var items = db.ShopInfos.AsQueryable();

                if (!string.IsNullOrEmpty(shopCode))
                {
                    // Text criteria match substrings, so a shopCode of "A1" also matches "XA12".
                    items = items.Where(a => a.ShopCode.Contains(shopCode));
                }
                if (!string.IsNullOrEmpty(password))
                {
                    items = items.Where(a => a.Password.Contains(password));
                }

                if (!string.IsNullOrEmpty(shopName))
                {
                    items = items.Where(a => a.ShopName.Contains(shopName));
                }

                if (!string.IsNullOrEmpty(remark))
                {
                    items = items.Where(a => a.Remark.Contains(remark));
                }

                if (!string.IsNullOrEmpty(token))
                {
                    items = items.Where(a => a.Token.Contains(token));
                }

                if (orderSourceID.HasValue)
                {
                    items = items.Where(a => a.OrderSourceID == orderSourceID.Value);
                }

                if (TokenHardExpirationTime.HasValue)
                {
                    // Expiration time is compared for exact equality, not as a range.
                    items = items.Where(a => a.TokenHardExpirationTime == TokenHardExpirationTime.Value);
                }
                if (!string.IsNullOrEmpty(developerPassword))
                {
                    items = items.Where(a => a.DeveloperPassword.Contains(developerPassword));
                }

                if (!string.IsNullOrEmpty(developerLoginName))
                {
                    items = items.Where(a => a.DeveloperLoginName.Contains(developerLoginName));
                }

                // Without an orderBy string no ordering is applied before Paginate, so which rows
                // fall on each page is not fixed by this code.
                if (!string.IsNullOrEmpty(orderBy))
                {
                    items = items.OrderBy(orderBy);
                }

                items = items.Paginate(pageIndex, pageSize);

                return items.ToList();
            }

        }



        /// <summary>
        /// 按条件 搜索 获取数量
        /// </summary>
        public int SearchCount(string shopMaster, string market,
            string shopCode, string password, string shopName, string remark,
            int? storageID, string appID, string certID, string devID, string token, string siteCodeType, string currencyType,
            int? orderSourceID, DateTime? TokenHardExpirationTime, string developerPassword, string developerLoginName)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // The filters here must stay identical to those in Search so the total from this
                // count agrees with the pages Search returns; there is no ordering or paging
                // because only the count is needed.
                var items = db.ShopInfos.AsQueryable();

                if (!string.IsNullOrEmpty(shopCode))
                {
                    items = items.Where(a => a.ShopCode.Contains(shopCode));
                }
                if (!string.IsNullOrEmpty(password))
                {
                    items = items.Where(a => a.Password.Contains(password));
                }

                if (!string.IsNullOrEmpty(shopName))
                {
                    items = items.Where(a => a.ShopName.Contains(shopName));
                }

                if (!string.IsNullOrEmpty(remark))
                {
                    items = items.Where(a => a.Remark.Contains(remark));
                }

                if (!string.IsNullOrEmpty(token))
                {
                    items = items.Where(a => a.Token.Contains(token));
                }

                if (orderSourceID.HasValue)
                {
                    items = items.Where(a => a.OrderSourceID == orderSourceID.Value);
                }

                if (TokenHardExpirationTime.HasValue)
                {
                    items = items.Where(a => a.TokenHardExpirationTime == TokenHardExpirationTime.Value);
                }
                if (!string.IsNullOrEmpty(developerPassword))
                {
                    items = items.Where(a => a.DeveloperPassword.Contains(developerPassword));
                }

                if (!string.IsNullOrEmpty(developerLoginName))
                {
                    items = items.Where(a => a.DeveloperLoginName.Contains(developerLoginName));
                }

                return items.Count();
            }

        }


        /// <summary>
        /// 按 订单来源 获取
        /// </summary>
        public IList<ShopInfo> GetListByOrderSourceID(int orderSourceID)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Only enabled shops are listed, while CountByOrderSourceID counts disabled ones
                // too, so the two can disagree for the same source.
                var items = db.ShopInfos.Where(a => a.OrderSourceID == orderSourceID && a.Enabled);
                return items.ToList();
            }
        }


        /// <summary>
        /// 获取 数量
        /// </summary>
        public int CountByOrderSourceID(int orderSourceID)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var cnt = db.ShopInfos
                    .Where(a => a.OrderSourceID == orderSourceID)
                    .Count();
                return cnt;
            }
        }

        /// <summary>
        /// Passes each length-limited string field through DataUtils.EnsureLength with its column
        /// size, for example 16 for ShopCode and 1024 for Token. The entity passed in is changed in
        /// place, so the caller sees the adjusted values.
        /// </summary>
        void ValidData(ShopInfo oShopInfo)
        {
            oShopInfo.Password = DataUtils.EnsureLength(oShopInfo.Password, 64);
            oShopInfo.ShopCode = DataUtils.EnsureLength(oShopInfo.ShopCode, 16);
            oShopInfo.ShopName = DataUtils.EnsureLength(oShopInfo.ShopName, 32);
            oShopInfo.Token = DataUtils.EnsureLength(oShopInfo.Token, 1024);
            oShopInfo.DeveloperPassword = DataUtils.EnsureLength(oShopInfo.DeveloperPassword, 32);
            oShopInfo.DeveloperLoginName = DataUtils.EnsureLength(oShopInfo.DeveloperLoginName, 32);
        }

        /// <summary>
        /// 更新
        /// </summary>
        public bool Update(ShopInfo oShopInfo)
        {
            ValidData(oShopInfo);

            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // The duplicate test excludes the shop being edited, so saving a shop with its own
                // unchanged code is allowed.
                bool exists = db.ShopInfos
                    .Where(a => a.ShopCode == oShopInfo.ShopCode && a.ShopID != oShopInfo.ShopID)
                    .Any();

                if (!exists)
                {
                    var aItem = db.ShopInfos
                            .Where(a => a.ShopID == oShopInfo.ShopID)
                            .FirstOrDefault();
                    // A missing shop gives false, the same result as a duplicate code, so callers
                    // cannot tell the two cases apart.
                    if (aItem == null)
                        return false;

                    // Only the properties assigned below are copied onto the tracked entity; any
                    // other column keeps its stored value.
                    aItem.ShopID = oShopInfo.ShopID;
                    aItem.ShopCode = oShopInfo.ShopCode;
                    aItem.Password = oShopInfo.Password;
                    aItem.ShopName = oShopInfo.ShopName;

                    aItem.Remark = oShopInfo.Remark;
                    aItem.Enabled = oShopInfo.Enabled;

                    aItem.Token = oShopInfo.Token;

                    aItem.OrderSourceID = oShopInfo.OrderSourceID;
                    aItem.TokenHardExpirationTime = oShopInfo.TokenHardExpirationTime;
                    aItem.DeveloperPassword = oShopInfo.DeveloperPassword;
                    aItem.DeveloperLoginName = oShopInfo.DeveloperLoginName;

                    db.SaveChanges();

                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// 是否绑定到ebay
        /// </summary>
        /// <returns></returns>
        public static ShopInfo GeteBayLinkedShop()
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // The EBay order source is kept as an unexecuted query and joined below, so the
                // whole lookup runs as one database query.
                var ebaySource = db.OrderSourceInfos.Where(x => x.Code == OrderSourceCode.EBay);
                var now = DateTime.UtcNow;
                // A shop qualifies when its token is non-empty, its hard expiration is at or after
                // the current UTC time, and its order source has the EBay code. This uses UTC
                // while the expiry methods above use local time.
                var query = from s in db.ShopInfos
                            where s.TokenHardExpirationTime >= now && s.Token != string.Empty
                            join o in ebaySource on s.OrderSourceID equals o.SourceID
                            select s;
                // Returns null when no shop qualifies. With several matches there is no ordering,
                // so which one comes back is not fixed.
                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete(int shopID)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                var aItem = db.ShopInfos
                            .Where(a => a.ShopID == shopID)
                            .FirstOrDefault();
                // An unknown ID is silently ignored.
                if (aItem != null)
                {
                    // Orders and sync logs for the shop are deleted through their own classes
                    // before the shop row is removed and saved here.
                    Order.DeleteByShopID(shopID);
                    SyncLog.DeleteByShopID(shopID);
                    db.ShopInfos.DeleteObject(aItem);
                    db.SaveChanges();
                }
            }
        }


        /// <summary>
        /// 更新 状态
        /// </summary>
        public void ChangeEnabled(bool enabled, int shopID)
        {
            using (ZALTALIODataContext db = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Assumes the shop exists: with no match, aItem is null and the next line throws a
                // NullReferenceException.
                var aItem = db.ShopInfos.Where(a => a.ShopID == shopID).FirstOrDefault();
                aItem.Enabled = enabled;
                db.SaveChanges();
            }
        }

    }
}
