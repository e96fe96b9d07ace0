/*
 * Persists transects and their iterations. It lists transects for a user, or for a user and a
 * questionnaire, and loads one transect by Guid. It can fill in a transect's information, save it
 * or delete it. An iteration is saved as new or as existing under a transect id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenneVio.Core.Models.Questionnaires;

namespace ZenneVio.Core.Services.Storage
{
    public interface ITransectRepository
    {
        Task<bool> DeleteTransectAsync(Guid transectId);

        /// <summary>
        /// The type is qualified as Models.Questionnaires.Transect because a plain Transect here
        /// would resolve to the ZenneVio.Core.Services.Transect namespace.
        /// </summary>
        Task<List<Models.Questionnaires.Transect>> GetAllTransectsAsync(Guid userId);

        Task<List<Models.Questionnaires.Transect>> GetTransectsForQuestionnaireAsync(Guid userId, int questionnaireSqliteId);

        Task<List<SectionIterations>> GetSectionIterationsForTransectAsync(Guid transectId);

        Task<Models.Questionnaires.Transect> GetTransectAsync(Guid transectId);

        Task PopulateTransectInformationAsync(Models.Questionnaires.Transect transect);

        Task SaveExistingIterationAsync(Iteration iteration, Guid transectId);

        Task SaveNewIterationAsync(Iteration iteration, Guid transectId);

        /// <summary>
        /// Turns an in-progress transect into a stored Transect and returns that Transect.
        /// </summary>
        Task<Models.Questionnaires.Transect> SaveNewTransectAsync(InProgressTransect inProgressTransect);

        Task SaveTransectAsync(Models.Questionnaires.Transect transect);
    }
}
