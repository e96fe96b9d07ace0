/*
 * Declares the asynchronous contract for imports tied to a questionnaire: running an import by id
 * with a description, listing imports, building a format file from a stream, and deleting by id.
 */
using ZenneVio.Infrastructure.Interfaces;
using System;
using System.IO;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IImportService
    {
        Task<IServiceResponse<Object>> ImportDataAsync(Guid ImportId, Guid questionnaireId, string description);
        Task<IServiceResponse<Object>> GetForQuestionnaire(Guid questionnaireId);
        Task<IServiceResponse<Object>> GetForQuestionnairesForOrganisation();
        /// <summary>
        /// The caller supplies both the input stream and the IBlobUploader, so the upload target is
        /// chosen outside the service.
        /// </summary>
        Task<IServiceResponse<Object>> CreateFormatFileAsync(
            Stream stream,
            Guid questionnaireId,
            IBlobUploader uploader);
        Task<IServiceResponse<Object>> Delete(Guid id);
    }
}
