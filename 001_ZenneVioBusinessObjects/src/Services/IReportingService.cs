/*
 * Exposes reporting for questionnaires: chart data per question, report configurations per
 * organisation, running a configured report over selected import ids, and loading and saving view
 * models and configuration.
 */
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IReportingService
    {
        Task<IServiceResponse<Object>> GetChartData(Guid questionId);
        Task<IServiceResponse<Object>> GetReportConfigurations(Guid organisationId);
        Task<IServiceResponse<Object>> ExecuteReport(Guid questionnaireId, Guid[] importIds, int reportConfigurationId);

        Task<IServiceResponse<Object>> HydrateReportsViewModel();

        Task<IServiceResponse<Object>> HydrateReportsConfigViewModel(Guid questionnaireId, int reportId);

        /// <summary>
        /// The configuration travels as an opaque string.
        /// </summary>
        Task<IServiceResponse<Object>> SaveReportConfig(Guid questionnaireId, int reportId, string someConfig);

    }
}
