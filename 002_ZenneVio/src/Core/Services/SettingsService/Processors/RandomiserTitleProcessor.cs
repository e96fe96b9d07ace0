/*
 * The name the organisation gives its randomiser assignments.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Services.SettingsService.Processors.Base;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Constants;

namespace ZenneVio.Core.Services.SettingsService.Processors
{
    /// <summary>
    /// Nothing here parses the value, so whatever string arrives, an empty one included, is stored
    /// as the title.
    /// </summary>
    public class RandomiserTitleProcessor : IProcessor
    {
        public string Key => ApplicationConstants.Settings.MobileRandomizerTitle;

        public Task ProcessAsync(string value)
        {
            Settings.RandomiserTitle = value;

            return Task.CompletedTask;
        }
    }
}
