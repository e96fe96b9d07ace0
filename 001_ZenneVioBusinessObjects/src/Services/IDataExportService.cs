/*
 * Pages data exports, from page 1 by default, and runs one export; it also inherits
 * ILogUserActivity.
 */
using ZenneVio.Infrastructure.Interfaces;
using System.Threading.Tasks;
using System;
using ZenneVio.Infrastructure.Enumerations;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IDataExportService : ILogUserActivity
    {
        Task<IServiceResponse<object>> GetDataExports(int page = 1);
        /// <summary>
        /// start and end are required DateTimes, while organisationId is optional and defaults to
        /// null.
        /// </summary>
        Task<IServiceResponse<object>> Export(int dataExportId, DataExportType exportType, Guid questionnaireId, DateTime start, DateTime end, Guid? organisationId = default(Guid?));
    }
}
