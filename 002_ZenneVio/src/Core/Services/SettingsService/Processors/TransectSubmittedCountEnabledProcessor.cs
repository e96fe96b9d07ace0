/*
 * Whether the transects tab shows how many surveys have been sent.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Services.SettingsService.Processors.Base;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Constants;

namespace ZenneVio.Core.Services.SettingsService.Processors
{
    /// <summary>
    /// bool.Parse accepts "true" or "false" in any letter case, with surrounding spaces. Anything
    /// else throws, and the flag keeps its earlier value.
    /// </summary>
    public class TransectSubmittedCountEnabledProcessor : IProcessor
    {
        public string Key => ApplicationConstants.Settings.MobileSettingTransectSubmittedCountEnabled;

        public Task ProcessAsync(string value)
        {
            Settings.TransectSubmittedCountEnabled = bool.Parse(value);

            return Task.CompletedTask;
        }
    }
}
