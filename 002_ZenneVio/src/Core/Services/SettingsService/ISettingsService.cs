/*
 * Parses a dictionary of string settings with string keys asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.SettingsService
{
    public interface ISettingsService
    {
        Task ParseAsync(IDictionary<string, string> settings);
    }
}
