/*
 * Whether a section image may also be picked from the gallery, besides the camera.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Services.SettingsService.Processors.Base;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Constants;

namespace ZenneVio.Core.Services.SettingsService.Processors
{
    public class AddExistingImageSettingsProcessor : IProcessor
    {
        public string Key => ApplicationConstants.Settings.MobileSettingAddExistingImage;

        public Task ProcessAsync(string value)
        {
            Settings.AddExistingImage = bool.Parse(value);

            return Task.CompletedTask;
        }
    }
}
