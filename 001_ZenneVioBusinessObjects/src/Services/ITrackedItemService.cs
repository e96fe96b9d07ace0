/*
 * Fetches tracked items for a questionnaire at a latitude and longitude with a top count, and
 * answers for one tracked item in one iteration.
 */
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface ITrackedItemService
    {
        Task<IServiceResponse<Object>> GetTrackedItems(Guid questionnaireId, decimal latitude, decimal longitude, int top);
        Task<IServiceResponse<Object>> GetTrackedItemsAnswers(Guid trackedItemId, Guid iterationId);
    }
}
