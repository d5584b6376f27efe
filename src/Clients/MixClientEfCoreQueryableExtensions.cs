/*
 * Supplies the IncludeDetails hook that MixClientRepository calls when it builds detail queries.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Clients
{
    public static class MixClientEfCoreQueryableExtensions
    {
        /// <summary>
        /// Returns the same query; include is not read.
        /// </summary>
        public static IQueryable<MixClient> IncludeDetails(this IQueryable<MixClient> queryable, bool include = true)
        {
            return queryable;
        }
    }
}
