/*
 * Repository contract for strength grades that adds nothing to the generic repository.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Mix.Clients
{
    public interface IMixConcreteStrengthRepository : IRepository<MixConcreteStrength, Guid>
    {
    }
}
