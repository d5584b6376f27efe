/*
 * Repository contract for MixClient entities, with one extra lookup by device number.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Mix.Clients
{
    public interface IMixClientRepository : IRepository<MixClient, Guid>
    {
        Task<MixClient> GetAsync(string deviceNo);
    }
}
