/*
 * Contract for registering services into a dependency injection IServiceCollection.
 */
using Microsoft.Extensions.DependencyInjection;

namespace ZenneVio.BusinessObjects.Bootstrapper
{
    public interface IBootstrapper
    {
        void Boot(IServiceCollection services);
    }
}
