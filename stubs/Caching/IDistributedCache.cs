// Stand-in for Volo.Abp.Caching's IDistributedCache.
using System;
using System.Threading.Tasks;

namespace Volo.Abp.Caching
{
    public interface IDistributedCache<TCacheItem, TCacheKey>
    {
        /// <summary>
        /// Returns the item stored under the key for the current tenant, else stores and returns what the factory gives.
        /// </summary>
        Task<TCacheItem> GetOrAddAsync(TCacheKey key, Func<Task<TCacheItem>> factory);
    }
}
