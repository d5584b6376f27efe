/*
 * Repository for MixTask that adds a lookup of a task by device number and source id.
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
    public class MixTaskRepository : EfCoreRepository<IMixDbContext, MixTask, Guid>, IMixTaskRepository
    {
        public MixTaskRepository(IDbContextProvider<IMixDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public async override Task<IQueryable<MixTask>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }

        /// <summary>
        /// Gives the first task matching both DeviceNo and SrcId, or null when none does. The
        /// current tenant's filter still applies.
        /// </summary>
        public async Task<MixTask> GetAsync(string deviceNo, string srcId)
        {
            var queryable = await GetQueryableAsync();
            // Both values must match exactly; a null argument matches only rows whose column is
            // null.
            return await AsyncExecuter.FirstOrDefaultAsync(queryable.Where(x => x.DeviceNo == deviceNo && x.SrcId == srcId));
        }
    }
}
