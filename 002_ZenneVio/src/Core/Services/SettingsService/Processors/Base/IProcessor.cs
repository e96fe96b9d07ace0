/*
 * Handles one setting: Key names it, and ProcessAsync applies its string value.
 */
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.SettingsService.Processors.Base
{
    public interface IProcessor
    {
        string Key { get; }

        Task ProcessAsync(string value);
    }
}
