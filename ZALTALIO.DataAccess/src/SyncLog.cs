using System.Linq;

namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// Data access for the order synchronisation log.
    /// </summary>
    public class SyncLog
    {
        public static void DeleteByShopID(int shopID)
        {
            using (ZALTALIODataContext ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Every matching row is loaded and marked deleted one at a time. No match leaves
                // nothing to save.
                foreach (var log in ctx.SyncLogInfos.Where(l => l.ShopID == shopID).ToList())
                {
                    ctx.SyncLogInfos.DeleteObject(log);
                }
                // Nothing is removed from the store until this call, which sends all the deletes
                // together.
                ctx.SaveChanges();
            }
        }
    }
}
