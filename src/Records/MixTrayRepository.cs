/*
 * Repository for MixTray that adds a lookup of a tray by device number and source id.
 */
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Mix.Records
{
    public class MixTrayRepository : EfCoreRepository<IMixDbContext, MixTray, Guid>, IMixTrayRepository
    {
        public MixTrayRepository(IDbContextProvider<IMixDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Gives the first tray matching both DeviceNo and SrcId, or null if there is none. The
        /// lookup runs under the caller's tenant filter.
        /// </summary>
        public async Task<MixTray> GetAsync(string deviceNo, string srcId)
        {
            var queryable = await GetQueryableAsync();
            return await AsyncExecuter.FirstOrDefaultAsync(queryable.Where(x => x.DeviceNo == deviceNo && x.SrcId == srcId));
        }

        public async override Task<IQueryable<MixTray>> WithDetailsAsync()
        {
            // Detail queries add no related data, because IncludeDetails returns the query
            // unchanged.
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
