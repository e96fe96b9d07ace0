/*
 * Keeps an observable, in-memory list of the current user's transect submission records and stores
 * each new one. The constructor subscribes to the "TransectSubmitted" message from an
 * ITransectService. Each such message builds a record, appends it to the list, and then saves it
 * through the repository. SetupAsync loads the user's stored records and replaces the list's whole
 * contents with them.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Helpers;
using Xamarin.Forms;

namespace ZenneVio.Core.Services.TransectSubmittedService
{
    public class TransectSubmittedService : ITransectSubmittedService
    {
        private readonly IMessagingCenter _messagingCenter;
        private readonly ITransectSubmittedRespository _transectSubmittedRespository;
        private readonly MvxObservableCollection<TransectSubmitted> _submissions;
        /// <summary>
        /// This read-only wrapper views the same collection, so consumers see every later change
        /// but cannot modify it themselves.
        /// </summary>
        private readonly ReadOnlyObservableCollection<TransectSubmitted> _readOnlySubmissions;

        public ReadOnlyCollection<TransectSubmitted> Submissions => _readOnlySubmissions;

        public TransectSubmittedService(
            IMessagingCenter messagingCenter,
            ITransectSubmittedRespository transectSubmittedRespository)
        {
            _messagingCenter = messagingCenter;
            _transectSubmittedRespository = transectSubmittedRespository;

            _submissions = new MvxObservableCollection<TransectSubmitted>();
            _readOnlySubmissions = new ReadOnlyObservableCollection<TransectSubmitted>(_submissions);

            // Subscribe takes a plain callback, so the sender does not wait for the save that this
            // handler awaits.
            _messagingCenter.Subscribe<ITransectService, Models.Questionnaires.Transect>(this, "TransectSubmitted",
                async (source, transect) => await TransectSentAsync(transect));
        }

        public async Task SetupAsync()
        {
            // Only records for the user id held in Settings at call time are loaded.
            var submissions = await _transectSubmittedRespository.GetTransectSubmittedsAsync(Settings.UserId);

            // ReplaceWith swaps in the loaded records in place, so the read-only view keeps
            // pointing at the same collection.
            _submissions.ReplaceWith(submissions);
        }

        private async Task TransectSentAsync(Models.Questionnaires.Transect transect)
        {
            var transectSubmitted = new TransectSubmitted
            {
                QuestionnaireId = transect.QuestionnaireId,
                TransectId = transect.Id,
                SubmittedAt = DateTime.UtcNow,
                UserId = Settings.UserId
            };

            // The record is added before it is saved, so observers see it while the save is still
            // pending.
            _submissions.Add(transectSubmitted);

            await _transectSubmittedRespository.SaveTransectSubmittedAsync(transectSubmitted);
        }
    }
}
