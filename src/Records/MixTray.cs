using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Records
{
    /// <summary>
    /// A tray of a task and record.
    /// </summary>
    public class MixTray : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        public string DeviceNo { get; set; }

        public string SrcId { get; set; }

        public Guid TaskId { get; set; }

        public Guid RecordId { get; set; }
    }
}
