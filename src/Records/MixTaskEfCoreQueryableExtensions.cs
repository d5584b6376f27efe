/*
 * Supplies the IncludeDetails hook that MixTaskRepository calls for detail queries.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Records
{
    public static class MixTaskEfCoreQueryableExtensions
    {
        /// <summary>
        /// Returns the same query; include is not read.
        /// </summary>
        public static IQueryable<MixTask> IncludeDetails(this IQueryable<MixTask> queryable, bool include = true)
        {
            return queryable;
        }
    }
}
