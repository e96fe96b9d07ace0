/*
 * Creates typed loggers using the Microsoft.Extensions.Logging abstractions.
 */
using Microsoft.Extensions.Logging;

namespace ZenneVio.Infrastructure.Logging.Abstract
{
    public interface ILogFactory
    {
        ILogger<T> CreateLogger<T>();
    }
}
