/*
 * Whether the app asks the server for the user's randomiser assignments.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Services.SettingsService.Processors.Base;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Constants;

namespace ZenneVio.Core.Services.SettingsService.Processors
{
    /// <summary>
    /// The settings service passes the raw server value. A value that bool.Parse rejects throws,
    /// and the service reports and skips it, leaving the flag unchanged.
    /// </summary>
    public class RandomiserEnabledProcessor : IProcessor
    {
        public string Key => ApplicationConstants.Settings.MobileRandomizerShouldCheckForQuestionnaires;

        public Task ProcessAsync(string value)
        {
            Settings.RandomiserEnabled = bool.Parse(value);

            return Task.CompletedTask;
        }
    }
}
