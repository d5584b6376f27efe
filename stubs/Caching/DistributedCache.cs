// Stand-in for Volo.Abp.Caching's distributed cache: stores in Microsoft.Extensions.Caching.Memory, one entry per tenant and key.
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Caching
{
    public class DistributedCache<TCacheItem, TCacheKey> : IDistributedCache<TCacheItem, TCacheKey>
    {
        private readonly IMemoryCache _memoryCache;
        private readonly ICurrentTenant _currentTenant;

        public DistributedCache(IMemoryCache memoryCache, ICurrentTenant currentTenant)
        {
            _memoryCache = memoryCache;
            _currentTenant = currentTenant;
        }

        public Task<TCacheItem> GetOrAddAsync(TCacheKey key, Func<Task<TCacheItem>> factory)
        {
            // Always keys by tenant here; ABP leaves the tenant out for item types marked
            // IgnoreMultiTenancy.
            return _memoryCache.GetOrCreateAsync((_currentTenant.Id, typeof(TCacheItem), key), _ => factory());
        }
    }
}
