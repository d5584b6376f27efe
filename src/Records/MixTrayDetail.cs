/*
 * A tenant-owned tray detail that names its device and source and points by Guid at its task and
 * its tray.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Records
{
    /// <summary>
    /// A detail of a tray.
    /// </summary>
    public class MixTrayDetail : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        public string DeviceNo { get; set; }

        public string SrcId { get; set; }

        public Guid TaskId { get; set; }

        public Guid TrayId { get; set; }
    }
}
