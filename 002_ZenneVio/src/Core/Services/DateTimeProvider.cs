/*
 * Exposes the system clock's current UTC time through IDateTimeProvider, read fresh on each
 * access.
 */
using System;

namespace ZenneVio.Core.Services
{
    public class DateTimeProvider : IDateTimeProvider
    {
        public DateTime UtcNow => DateTime.UtcNow;
    }
}
