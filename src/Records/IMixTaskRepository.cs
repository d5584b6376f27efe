/*
 * Repository contract for mix tasks, adding a lookup by device number and source id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Mix.Records
{
    public interface IMixTaskRepository : IRepository<MixTask, Guid>
    {
        Task<MixTask> GetAsync(string deviceNo, string srcId);
    }
}
