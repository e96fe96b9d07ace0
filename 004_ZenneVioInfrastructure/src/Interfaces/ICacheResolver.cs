/*
 * Exposes an in-process memory cache and a distributed cache through one dependency, so each
 * caller picks the cache that suits it.
 */
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;

namespace ZenneVio.Infrastructure.Interfaces
{
    public interface ICacheResolver
    {
        IMemoryCache MemoryCache { get; }

        IDistributedCache DistributedCache { get; }
    }
}
