using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Mix.Clients
{
    /// <summary>
    /// A concrete strength grade.
    /// </summary>
    public class MixConcreteStrength : Entity<Guid>
    {
    }
}
