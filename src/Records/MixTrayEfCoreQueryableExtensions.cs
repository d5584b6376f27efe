/*
 * Supplies the IncludeDetails hook that MixTrayRepository calls for detail queries.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Records
{
    public static class MixTrayEfCoreQueryableExtensions
    {
        /// <summary>
        /// Returns the same query; include is not read.
        /// </summary>
        public static IQueryable<MixTray> IncludeDetails(this IQueryable<MixTray> queryable, bool include = true)
        {
            return queryable;
        }
    }
}
