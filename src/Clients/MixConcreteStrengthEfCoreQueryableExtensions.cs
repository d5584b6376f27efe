/*
 * Supplies the IncludeDetails hook that MixConcreteStrengthRepository calls for detail queries.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Clients
{
    public static class MixConcreteStrengthEfCoreQueryableExtensions
    {
        /// <summary>
        /// Returns the same query; include is not read.
        /// </summary>
        public static IQueryable<MixConcreteStrength> IncludeDetails(this IQueryable<MixConcreteStrength> queryable, bool include = true)
        {
            return queryable;
        }
    }
}
