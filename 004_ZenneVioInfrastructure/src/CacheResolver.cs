/*
 * Bundles an in-process memory cache and a distributed cache into one object, so consumers can
 * take both from a single dependency.
 */
using ZenneVio.Infrastructure.Interfaces;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;

namespace ZenneVio.Infrastructure
{
    public class CacheResolver : ICacheResolver
    {
        public CacheResolver(IDistributedCache distributedCache, IMemoryCache memoryCache)
        {
            DistributedCache = distributedCache;
            MemoryCache = memoryCache;
        }

        /// <summary>
        /// Both caches are assigned only by the constructor and are exposed as given.
        /// </summary>
        public IMemoryCache MemoryCache { get; private set; }
        public IDistributedCache DistributedCache { get; private set; }
    }
}
