/*
 * Pages the questionnaires that need data review and their review data, optionally for one user.
 * It also sets a proposed DataReviewState on one iteration and approves all for a questionnaire
 * and user, and it inherits ILogUserActivity.
 */
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IDataReviewService : ILogUserActivity
    {
        Task<IServiceResponse<object>> GetQuestionnairesForDataReview(int page = 1);
        Task<IServiceResponse<object>> GetQuestionnaireReviewData(Guid questionnaireId, int page = 1, Guid? userId = default(Guid?));
        Task<IServiceResponse<object>> UpdateDataReviewState(Guid questionnaireId, Guid iteration, DataReviewState proposedState);
        Task<IServiceResponse<object>> ApproveAll(Guid questionnaireId, Guid userId);
    }
}
