/*
 * Repository contract for mix records, adding a lookup by device number and source id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Mix.Records
{
    public interface IMixRecordRepository : IRepository<MixRecord, Guid>
    {
        Task<MixRecord> GetAsync(string deviceNo, string srcId);
    }
}
