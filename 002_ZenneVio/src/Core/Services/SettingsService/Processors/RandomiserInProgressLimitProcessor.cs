/*
 * How many randomiser sets may be in progress at once.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Services.SettingsService.Processors.Base;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Constants;

namespace ZenneVio.Core.Services.SettingsService.Processors
{
    /// <summary>
    /// For example, "3" lets three sets be in progress. A non-number makes int.Parse throw, so the
    /// stored limit keeps its earlier value.
    /// </summary>
    public class RandomiserInProgressLimitProcessor : IProcessor
    {
        public string Key => ApplicationConstants.Settings.MobileRandomizerInprogeessLimit;

        public Task ProcessAsync(string value)
        {
            Settings.RandomiserInProgressLimit = int.Parse(value);

            return Task.CompletedTask;
        }
    }
}
