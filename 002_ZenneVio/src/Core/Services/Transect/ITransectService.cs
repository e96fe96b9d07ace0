/*
 * Central workflow for transects and questionnaires. It exposes observable lists of transects and
 * questionnaires plus a single in-progress transect, and raises PropertyChanged for bindings. Its
 * methods create, restore, save, send and delete transects. It also loads, refreshes, downloads
 * and deletes questionnaires.
 */
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Models.Questionnaires;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.Transect
{
    public interface ITransectService
    {
        event PropertyChangedEventHandler PropertyChanged;

        ObservableCollection<Models.Questionnaires.Transect> Transects { get; }
        MvxObservableCollection<Questionnaire> Questionnaires { get; }

        /// <summary>
        /// One property, so at most one in-progress transect is held at a time.
        /// </summary>
        InProgressTransect InProgressTransect { get; }

        /// <summary>
        /// Tells callers whether the first load of questionnaires has finished.
        /// </summary>
        bool QuestionnairesInitialLoadComplete { get; }

        /// <summary>
        /// Sending now reports success as a bool, while sending later returns no result.
        /// </summary>
        Task<bool> SendTransectNowAsync(Guid transectId);

        Task SendTransectLaterAsync(Guid transectId);

        /// <summary>
        /// The questionnaire is found by SQLite id; the randomiser set entry id is optional, and
        /// the default address is empty unless one is given.
        /// </summary>
        Task<bool> InitialiseNewInProgressTransectAsync(int questionnaireSqliteId, Guid? randommiserSetEntryId, string defaultAdress = "");

        Task<bool> RestoreInProgressTransectAsync(Models.Questionnaires.Transect transect);

        Task<bool> RestoreTrackedItemTransectAsync(TrackedItem trackedItem, List<TrackedItemAnswer> answers);

        Task<bool> DeleteTransectAsync(Guid transectId);

        /// <summary>
        /// Accepts any number of iterations through params, including none.
        /// </summary>
        Task SaveIterationsAsync(params Iteration[] iterations);

        Task EnsureTransectsLoadedAsync();

        Task RefreshTransectsAsync(Models.Questionnaires.Transect transect = null);

        Task RefreshQuestionnairesAsync();

        Task<Questionnaire> GetQuestionnaireAsync(int sqliteId);

        Task<bool> DownloadQuestionnaireAsync(int sqliteId);

        Task DeleteQuestionnairesAsync();
    }
}
