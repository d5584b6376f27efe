/*
 * Supplies the IncludeDetails hook that MixRecordRepository calls for detail queries.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Records
{
    public static class MixRecordEfCoreQueryableExtensions
    {
        /// <summary>
        /// Returns the same query; include is not read.
        /// </summary>
        public static IQueryable<MixRecord> IncludeDetails(this IQueryable<MixRecord> queryable, bool include = true)
        {
            return queryable;
        }
    }
}
