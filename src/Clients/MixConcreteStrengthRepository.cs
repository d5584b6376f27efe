/*
 * Repository for MixConcreteStrength entities on the Mix context. It adds no queries beyond the
 * base repository and overrides only the detail query.
 */
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Mix.Clients
{
    public class MixConcreteStrengthRepository : EfCoreRepository<IMixDbContext, MixConcreteStrength, Guid>, IMixConcreteStrengthRepository
    {
        public MixConcreteStrengthRepository(IDbContextProvider<IMixDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// The base repository uses this for detail loads; because IncludeDetails returns the query
        /// as is, it gives the same result as GetQueryableAsync.
        /// </summary>
        public async override Task<IQueryable<MixConcreteStrength>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
