using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Records
{
    /// <summary>
    /// A mix task uploaded by a device.
    /// </summary>
    public class MixTask : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        public string DeviceNo { get; set; }

        public string SrcId { get; set; }
    }
}
