/*
 * Repository for MixTrayDetail that adds a lookup of one detail row by device number and source
 * id.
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
    public class MixTrayDetailRepository : EfCoreRepository<IMixDbContext, MixTrayDetail, Guid>, IMixTrayDetailRepository
    {
        public MixTrayDetailRepository(IDbContextProvider<IMixDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Returns the first detail row whose DeviceNo and SrcId both match, or null. The normal
        /// tenant filter applies, so rows of other tenants are not seen.
        /// </summary>
        public async Task<MixTrayDetail> GetAsync(string deviceNo, string srcId)
        {
            var queryable = await GetQueryableAsync();
            return await AsyncExecuter.FirstOrDefaultAsync(queryable.Where(x => x.DeviceNo == deviceNo && x.SrcId == srcId));
        }

        public async override Task<IQueryable<MixTrayDetail>> WithDetailsAsync()
        {
            // Equal to GetQueryableAsync, because IncludeDetails adds nothing.
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
