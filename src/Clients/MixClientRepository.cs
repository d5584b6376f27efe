/*
 * Looks up MixClient entities by device number through a distributed cache. On a miss it reads the
 * database with tenant scoping and the multi-tenant filter switched off. It also supplies the
 * detail query that the base repository uses.
 */
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using System;
using System.Threading.Tasks;
using Volo.Abp.Caching;
using Volo.Abp.MultiTenancy;
using Volo.Abp.Data;

namespace Zalvotia.Ics.Mix.Clients
{
    public class MixClientRepository : EfCoreRepository<IMixDbContext, MixClient, Guid>, IMixClientRepository
    {
        /// <summary>
        /// Cache of clients keyed by device number; GetAsync fills it.
        /// </summary>
        private readonly IDistributedCache<MixClient, string> _cache;

        public MixClientRepository(IDbContextProvider<IMixDbContext> dbContextProvider,
            IDistributedCache<MixClient, string> cache)
            : base(dbContextProvider)
        {
            _cache = cache;
        }

        public async Task<MixClient> GetAsync(string deviceNo)
        {
            // Runs the cache call with no current tenant, so the cache lookup does not depend on
            // the caller's tenant.
            using (CurrentTenant.Change(null))
            {
                return await _cache.GetOrAddAsync(deviceNo, async () =>
                  {
                      // Turns off the multi-tenant filter, so a client that belongs to any tenant
                      // can be found by its device number.
                      using (DataFilter.Disable<IMultiTenant>())
                      {
                          // Runs only on a cache miss, and its result becomes the value returned
                          // for this key.
                          return await FindAsync(x => x.DeviceNo == deviceNo);
                      }
                  });
            }

        }

        /// <summary>
        /// The plain queryable, since IncludeDetails adds nothing.
        /// </summary>
        public override async Task<IQueryable<MixClient>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
