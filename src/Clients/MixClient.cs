/*
 * A Guid-keyed device entity that belongs to an optional tenant and carries its device number.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Clients
{
    /// <summary>
    /// A mixing-station device.
    /// </summary>
    public class MixClient : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        public string DeviceNo { get; set; }
    }
}
