/*
 * Supplies the IncludeDetails hook that MixTrayDetailRepository calls when it builds detail
 * queries.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Records
{
    public static class MixTrayDetailEfCoreQueryableExtensions
    {
        /// <summary>
        /// Returns the same query; include is not read.
        /// </summary>
        public static IQueryable<MixTrayDetail> IncludeDetails(this IQueryable<MixTrayDetail> queryable, bool include = true)
        {
            return queryable;
        }
    }
}
