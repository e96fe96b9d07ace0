/*
 * Saves a PDF from an info URI for a user, questionnaire and question, returning a string. It also
 * deletes a user's PDFs for one questionnaire.
 */
using System;
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.PdfService
{
    public interface IPdfService
    {
        Task<string> SaveAsync(string infoUri, Guid userId, Guid questionnaireId, Guid questionId);

        void DeletePdfsForQuestionnaire(Guid userId, Guid questionnaireId);
    }
}
