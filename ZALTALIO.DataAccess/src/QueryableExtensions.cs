global using System.Linq.Dynamic.Core;
using System.Linq;
using System.Linq.Expressions;

namespace ZALTALIO.DataAccess
{
    public static class QueryableExtensions
    {
        /// <summary>
        /// One page of the query, pages numbered from 1. A query with no ordering is sorted on a
        /// constant first, which keeps store order, since Entity Framework pages sorted input only.
        /// </summary>
        public static IQueryable<T> Paginate<T>(this IQueryable<T> source, int pageIndex, int pageSize)
        {
            MethodCallExpression call = source.Expression as MethodCallExpression;
            if (call == null || !(call.Method.Name.StartsWith("OrderBy") || call.Method.Name.StartsWith("ThenBy")))
            {
                source = source.OrderBy(Expression.Lambda<System.Func<T, int>>(Expression.Constant(0), Expression.Parameter(typeof(T), "x")));
            }
            return source.Skip((pageIndex - 1) * pageSize).Take(pageSize);
        }
    }
}
