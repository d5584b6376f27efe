// Stand-in for Volo.Abp.MultiTenancy's ICurrentTenant.
using System;

namespace Volo.Abp.MultiTenancy
{
    public interface ICurrentTenant
    {
        Guid? Id { get; }

        /// <summary>
        /// Sets the current tenant until the returned handle is disposed, then restores the one before; null is the host.
        /// </summary>
        IDisposable Change(Guid? id);
    }
}
