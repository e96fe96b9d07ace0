/*
 * Puts the current UTC time behind an interface, so another clock can be supplied.
 */
using System;

namespace ZenneVio.Core.Services
{
    public interface IDateTimeProvider
    {
        DateTime UtcNow { get; }
    }
}
