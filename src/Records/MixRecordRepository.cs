/*
 * Repository for MixRecord that adds a lookup by device number and source id on top of the base EF
 * Core repository.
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
    public class MixRecordRepository : EfCoreRepository<IMixDbContext, MixRecord, Guid>, IMixRecordRepository
    {
        public MixRecordRepository(IDbContextProvider<IMixDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public async override Task<IQueryable<MixRecord>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }

        /// <summary>
        /// Returns the first record whose DeviceNo and SrcId both match, or null if none match.
        /// Tenant filtering stays active here, unlike the client lookup.
        /// </summary>
        public async Task<MixRecord> GetAsync(string deviceNo, string srcId)
        {
            var queryable = await GetQueryableAsync();
            // AsyncExecuter runs the query asynchronously against the current context.
            return await AsyncExecuter.FirstOrDefaultAsync(queryable.Where(x => x.DeviceNo == deviceNo && x.SrcId == srcId));
        }
    }
}
