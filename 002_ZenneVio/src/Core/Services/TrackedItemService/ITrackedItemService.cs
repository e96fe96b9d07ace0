/*
 * Fetches the tracked items for a questionnaire at a latitude and longitude, and the answers of
 * one tracked item in one iteration.
 */
using ZenneVio.Core.Models.TrackedItems;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.TrackedItemService
{
    public interface ITrackedItemService
    {
        Task<List<TrackedItem>> GetTrackedItemsAsync(Guid questionnaireId, double latitude, double longitude);

        Task<List<TrackedItemAnswer>> GetTrackedItemAnswersAsync(Guid trackedItemId, Guid iterationId);
    }
}
