// Stand-in for Volo.Abp.Data's data filter: keeps the filters turned off in the current async flow.
using System;
using System.Collections.Immutable;
using System.Threading;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Data
{
    public class DataFilter : IDataFilter, ISingletonDependency
    {
        private readonly AsyncLocal<ImmutableHashSet<Type>> _disabled = new AsyncLocal<ImmutableHashSet<Type>>();

        public IDisposable Disable<TFilter>() where TFilter : class
        {
            var previous = _disabled.Value ?? ImmutableHashSet<Type>.Empty;
            _disabled.Value = previous.Add(typeof(TFilter));
            return new DisposeAction(() => _disabled.Value = previous);
        }

        public bool IsEnabled<TFilter>() where TFilter : class
        {
            // Every filter starts enabled here; ABP takes each filter's starting state from
            // AbpDataFilterOptions.
            return _disabled.Value == null || !_disabled.Value.Contains(typeof(TFilter));
        }
    }
}
