// Stand-in for Volo.Abp.MultiTenancy's current tenant: keeps the tenant of the current async flow.
using System;
using System.Threading;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.MultiTenancy
{
    public class CurrentTenant : ICurrentTenant, ISingletonDependency
    {
        private readonly AsyncLocal<Guid?> _id = new AsyncLocal<Guid?>();

        public Guid? Id => _id.Value;

        public IDisposable Change(Guid? id)
        {
            var previous = _id.Value;
            _id.Value = id;
            return new DisposeAction(() => _id.Value = previous);
        }
    }
}
