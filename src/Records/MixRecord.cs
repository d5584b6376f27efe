using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Records
{
    /// <summary>
    /// A mix record of a task.
    /// </summary>
    public class MixRecord : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        public string DeviceNo { get; set; }

        public string SrcId { get; set; }

        public Guid TaskId { get; set; }
    }
}
