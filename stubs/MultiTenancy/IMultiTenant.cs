// Stand-in for Volo.Abp.MultiTenancy's IMultiTenant: an entity that belongs to a tenant.
using System;

namespace Volo.Abp.MultiTenancy
{
    public interface IMultiTenant
    {
        Guid? TenantId { get; }
    }
}
