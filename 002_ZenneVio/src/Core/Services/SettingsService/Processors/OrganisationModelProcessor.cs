/*
 * The organisation's model type; the tracked-item models are the ones whose users survey tracked
 * items, so the type decides whether the tracked items tab is on.
 */
using System;
using System.Threading.Tasks;
using ZenneVio.Core.Services.SettingsService.Processors.Base;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Constants;
using ZenneVio.Infrastructure.Enumerations;

namespace ZenneVio.Core.Services.SettingsService.Processors
{
    public class OrganisationModelProcessor : IProcessor
    {
        public string Key => ApplicationConstants.Settings.MobileModelType;

        public Task ProcessAsync(string value)
        {
            var modelType = (OrganisationModelType)Enum.Parse(typeof(OrganisationModelType), value);

            Settings.TrackedItemsEnabled = modelType == OrganisationModelType.DefaultTrackedItem || modelType == OrganisationModelType.DefaultTrackedItemChild;

            return Task.CompletedTask;
        }
    }
}
