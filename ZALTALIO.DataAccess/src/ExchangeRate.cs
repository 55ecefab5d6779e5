/*
 * Stores currency exchange rates in the main database and converts amounts between currencies.
 * Static GetRate looks up a stored pair in either direction and inverts the rate when only the
 * reverse pair exists. Convert multiplies an amount by that rate. The instance methods insert,
 * fetch, page, search, count, update and delete rate rows, and each opens and disposes its own
 * data context. Insert and Update pass the entity through ValidData first, so the currency codes
 * are adjusted before saving.
 */
using System.Collections.Generic;
using System.Linq;
using ZALTALIO.Common;

namespace ZALTALIO.DataAccess
{
    public class ExchangeRate
    {
        public static decimal GetRate(string currencyFrom, string currencyTo)
        {
            // Identical currencies return 1 without touching the database.
            if (currencyFrom == currencyTo)
            {
                return 1m;
            }

            ExchangeRateInfo oExchangeRateInfo = null;
            using (ZALTALIODataContext dc = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Matches a row stored in either direction; if both directions exist,
                // FirstOrDefault takes whichever the query yields first, since no ordering is
                // applied.
                oExchangeRateInfo = dc.ExchangeRateInfos.Where(e => (e.CurrencyFrom == currencyFrom && e.CurrencyTo == currencyTo) || (e.CurrencyTo == currencyFrom && e.CurrencyFrom == currencyTo)).FirstOrDefault();
            }

            if (oExchangeRateInfo != null)
            {
                // A row stored as From to To is used as is; a reverse row is inverted, so a stored
                // rate of 4 for To to From gives 1 / 4 = 0.25.
                if (oExchangeRateInfo.CurrencyFrom == currencyFrom)
                {
                    return oExchangeRateInfo.Rate;
                }
                else
                {
                    // A zero reverse rate is not inverted, which avoids division by zero, and
                    // falls through to the default of 1.
                    if (oExchangeRateInfo.Rate != 0)
                    {
                        return 1m / oExchangeRateInfo.Rate;
                    }
                }
            }

            // When no row is found or the reverse rate is zero, the rate is 1, so Convert returns
            // the amount unchanged instead of failing.
            return 1m;
        }

        public static decimal Convert(string currencyFrom, string currencyTo, decimal amount)
        {
            return amount * GetRate(currencyFrom, currencyTo);
        }

        public int Insert(ExchangeRateInfo oExchangeRateInfo)
        {
            using (ZALTALIODataContext dc = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Validation runs before AddObject, so the adjusted codes are the ones saved.
                ValidData(oExchangeRateInfo);

                dc.ExchangeRateInfos.AddObject(oExchangeRateInfo);
                dc.SaveChanges();

                return oExchangeRateInfo.ExchangeRateID;
            }
        }

        public ExchangeRateInfo Get(int exchangeRateID)
        {
            using (ZALTALIODataContext dc = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // SingleOrDefault returns null when no row has this ID and throws if more than one
                // does.
                return dc.ExchangeRateInfos.Where(e => e.ExchangeRateID == exchangeRateID).SingleOrDefault();
            }
        }

        public IList<ExchangeRateInfo> GetList(int pageSize, int pageIndex)
        {
            IQueryable<ExchangeRateInfo> tempQuery;

            using (ZALTALIODataContext dc = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Ordering before Paginate gives the pages a defined sequence by CurrencyFrom,
                // though rows that share a CurrencyFrom have no further order; note that Paginate
                // takes pageIndex first.
                tempQuery = dc.ExchangeRateInfos.OrderBy(e => e.CurrencyFrom).Paginate(pageIndex, pageSize);
                // ToList runs the query while the context is still open; returning the query
                // itself would leave it tied to a disposed context.
                return tempQuery.ToList();
            }
        }

        public int Count()
        {
            using (ZALTALIODataContext dc = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                return dc.ExchangeRateInfos.Count();
            }
        }

        public IList<ExchangeRateInfo> Search(int pageSize, int pageIndex, string currencyFrom, string currencyTo, string orderBy)
        {
            using (ZALTALIODataContext dc = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                IQueryable<ExchangeRateInfo> tempQuery = dc.ExchangeRateInfos.AsQueryable();
                if (!string.IsNullOrEmpty(currencyFrom))
                {
                    // Contains makes this a substring match, so "US" matches "USD".
                    tempQuery = tempQuery.Where(e => e.CurrencyFrom.Contains(currencyFrom));
                }
                if (!string.IsNullOrEmpty(currencyTo))
                {
                    tempQuery = tempQuery.Where(e => e.CurrencyTo.Contains(currencyTo));
                }
                if (!string.IsNullOrEmpty(orderBy))
                {
                    // Sorting uses the caller's text only when it is given; otherwise rows are
                    // paged with no explicit order.
                    tempQuery = tempQuery.OrderBy(orderBy);
                }
                tempQuery = tempQuery.Paginate(pageIndex, pageSize);

                return tempQuery.ToList();
            }
        }

        public int SearchCount(string currencyFrom, string currencyTo)
        {
            using (ZALTALIODataContext dc = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                IQueryable<ExchangeRateInfo> tempQuery = dc.ExchangeRateInfos.AsQueryable();
                // These filters mirror Search so the count agrees with the pages Search returns; a
                // change to one needs the same change in the other.
                if (!string.IsNullOrEmpty(currencyFrom))
                {
                    tempQuery = tempQuery.Where(e => e.CurrencyFrom.Contains(currencyFrom));
                }
                if (!string.IsNullOrEmpty(currencyTo))
                {
                    tempQuery = tempQuery.Where(e => e.CurrencyTo.Contains(currencyTo));
                }

                return tempQuery.Count();
            }
        }

        public void Update(ExchangeRateInfo oExchangeRateInfo)
        {
            // ValidData changes the caller's object in place before the stored row is loaded.
            ValidData(oExchangeRateInfo);
            using (ZALTALIODataContext dc = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                ExchangeRateInfo dbexchangerateInfo = dc.ExchangeRateInfos.Where(e => e.ExchangeRateID == oExchangeRateInfo.ExchangeRateID).FirstOrDefault();

                dbexchangerateInfo.ExchangeRateID = oExchangeRateInfo.ExchangeRateID;
                dbexchangerateInfo.CurrencyFrom = oExchangeRateInfo.CurrencyFrom;
                dbexchangerateInfo.CurrencyTo = oExchangeRateInfo.CurrencyTo;
                dbexchangerateInfo.Rate = oExchangeRateInfo.Rate;

                // Only the fields copied above are written back to the loaded row.
                dc.SaveChanges();
            }
        }

        #region Assistant Method

        private void ValidData(ExchangeRateInfo oExchangeRateInfo)
        {
            // Both codes pass through DataUtils.EnsureLength with a limit of 8, and the results
            // are written back onto the caller's object.
            oExchangeRateInfo.CurrencyFrom = DataUtils.EnsureLength(oExchangeRateInfo.CurrencyFrom, 8);
            oExchangeRateInfo.CurrencyTo = DataUtils.EnsureLength(oExchangeRateInfo.CurrencyTo, 8);
        }

        #endregion

        public void Delete(int exchangeRateID)
        {
            using (ZALTALIODataContext dc = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                ExchangeRateInfo oExchangeRateInfo = dc.ExchangeRateInfos.Where(e => e.ExchangeRateID == exchangeRateID).FirstOrDefault();
                // An ID with no matching row is a silent no-op.
                if (oExchangeRateInfo != null)
                {
                    dc.ExchangeRateInfos.DeleteObject(oExchangeRateInfo);
                    dc.SaveChanges();
                }
            }
        }
    }
}
