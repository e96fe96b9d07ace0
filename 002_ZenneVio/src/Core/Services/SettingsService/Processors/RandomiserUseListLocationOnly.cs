/*
 * Whether a randomiser entry's survey keeps the entry's location instead of the device's.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Services.SettingsService.Processors.Base;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Constants;

namespace ZenneVio.Core.Services.SettingsService.Processors
{
    public class RandomiserUseListLocationOnly : IProcessor
    {
        public string Key => ApplicationConstants.Settings.MobileRandomizerUseListLocationOnly;

        public Task ProcessAsync(string value)
        {
            Settings.RandomiserUseListLocationOnly = bool.Parse(value);

            return Task.CompletedTask;
        }
    }
}
