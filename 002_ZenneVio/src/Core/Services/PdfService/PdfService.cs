/*
 * Downloads a question's help PDF and writes it to
 * pdfs/{userId}/{questionnaireId}/{questionId}.pdf under the app's local files. If the download or
 * the write fails, the error goes to crash tracking and analytics, and the method returns null
 * instead of throwing. Deleting a questionnaire's PDFs removes that questionnaire's whole folder.
 * Both paths come from the same folder helper, so they always agree.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using ZenneVio.Core.Helpers;
using ZenneVio.Helpers;
using ZenneVio.Services.RequestProvider;

namespace ZenneVio.Core.Services.PdfService
{
    /// <summary>
    /// Keeps a question's help PDF under the app's files, in a folder per user and questionnaire.
    /// </summary>
    public class PdfService : IPdfService
    {
        private readonly IRequestProvider _requestProvider;
        private readonly IFileHelper _fileHelper;

        public PdfService(IRequestProvider requestProvider, IFileHelper fileHelper)
        {
            _requestProvider = requestProvider;
            _fileHelper = fileHelper;
        }

        /// <summary>
        /// Returns the local path of the saved PDF, or null when it could not be downloaded.
        /// </summary>
        public async Task<string> SaveAsync(string infoUri, Guid userId, Guid questionnaireId, Guid questionId)
        {
            try
            {
                var pdf = await _requestProvider.GetBytesAsync(infoUri);
                var folder = GetQuestionnaireFolder(userId, questionnaireId);
                // Also creates the user and pdfs folders when they are missing, and does nothing
                // when they already exist.
                Directory.CreateDirectory(folder);

                var path = Path.Combine(folder, $"{questionId}.pdf");
                // A PDF saved earlier for the same question is overwritten.
                File.WriteAllBytes(path, pdf);

                return path;
            }
            catch (Exception ex)
            {
                Crashes.TrackException(ex, new { infoUri, questionnaireId, questionId });
                Analytics.TrackEvent(EAnalyticEvents.HelpPdfNotDownloaded, new { infoUri, questionnaireId, questionId });

                return null;
            }
        }

        public void DeletePdfsForQuestionnaire(Guid userId, Guid questionnaireId)
        {
            var folder = GetQuestionnaireFolder(userId, questionnaireId);

            if (Directory.Exists(folder))
            {
                // The delete is recursive, so every PDF in the folder goes with it.
                Directory.Delete(folder, true);
            }
        }

        private string GetQuestionnaireFolder(Guid userId, Guid questionnaireId)
        {
            return _fileHelper.GetLocalFilePath(Path.Combine("pdfs", userId.ToString(), questionnaireId.ToString()));
        }
    }
}
