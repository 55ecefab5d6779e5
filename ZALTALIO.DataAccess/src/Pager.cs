/*
 * Holds paging state for a query, starting at page 1 with 20 rows per page unless a size is given,
 * and derives the page count from the record count.
 */
namespace ZALTALIO.DataAccess
{
    public class Pager
    {
        private int pageIndex;
        private int pageSize;
        private int pageCount;
        private int recorderCount;
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }
        public int PageCount
        {
            get
            {
                int n = 0;
                if (recorderCount % pageSize > 0)
                    n = 1;
                // Rounds up: 45 records at 20 per page gives 2 + 1 = 3 pages. A page size of zero
                // throws DivideByZeroException.
                return (recorderCount / pageSize) + n;
            }
            set { pageCount = value; }
        }
        public int RecorderCount
        {
            get { return recorderCount; }
            set { recorderCount = value; }
        }
        public Pager()
        {
            pageIndex = 1;
            pageSize = 20;
        }
        public Pager(int pageSize)
        {
            pageIndex = 1;
            this.pageSize = pageSize;
        }
    }
}
