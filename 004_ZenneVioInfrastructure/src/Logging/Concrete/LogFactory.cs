/*
 * Implements ILogFactory on top of the ILoggerFactory from Microsoft.Extensions.Logging. Each call
 * creates a new Logger<T>, whose category comes from T.
 */
using ZenneVio.Infrastructure.Logging.Abstract;
using Microsoft.Extensions.Logging;

namespace ZenneVio.Infrastructure.Logging.Concrete
{
    public class LogFactory : ILogFactory
    {
        private readonly ILoggerFactory _factory;

        public LogFactory(ILoggerFactory factory)
        {
            _factory = factory;
        }

        public ILogger<T> CreateLogger<T>()
        {
            return new Logger<T>(_factory);
        }
    }
}
