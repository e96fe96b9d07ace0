/*
 * Declares answer operations for tracked items: fetching answers as tracked items, counting them
 * by type, inserting, updating and deleting tracked item answers, and creating asset queue request
 * messages. Most results come back as IServiceResponse<object>. The exceptions are the synchronous
 * count helper, which returns a list, and the two queue methods, which return a bare Task.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IAnswerService
    {
        Task<IServiceResponse<object>> GetAnswersAsTrackedItems(Guid? questionnaireId);
        IList<IDTOTrackedItemTypeCount> GetTrackedItemTypeCountsFromTrackedItems(IList<IDTOTrackedItem> trackedItems);
        Task<IServiceResponse<object>> ProcessUpdatedTrackedItemAnswers(Guid iteration, Guid questionnaireId, decimal latitude, decimal longitude, IList<IDTOUpdatedTrackedItemAnswer> updatedAnswers);
        /// <summary>
        /// Differs from ProcessUpdatedTrackedItemAnswers only by also taking the tracked item Guid.
        /// </summary>
        Task<IServiceResponse<object>> ProcessInsertedTrackedItemAnswers(Guid trackedItemId, Guid iteration, Guid questionnaireId, decimal latitude, decimal longitude, IList<IDTOUpdatedTrackedItemAnswer> insertedAnswers);
        Task<IServiceResponse<object>> DeleteTrackedItemAnswer(Guid iteration, Guid questionnaireId);
        Task CreateAssetQueueDeleteRequestMessage(Guid iteration, Guid questionnaireId, string layerId);
        Task CreateAssetQueueUpsertRequestMessage(Guid trackedItemId, Guid questionnaireId, string layerId, AssetStorageQueueMessageType messageType);
    }
}
