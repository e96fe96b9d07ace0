/*
 * Holds the user's questionnaires and saved transects for the whole app, and the transect being
 * answered. Questionnaire headlines come from the server merged with the local ones; a download
 * stores the full questionnaire with its help PDFs. Transects are saved as their iterations are,
 * and sent now (their answers posted, then removed from the device) or later (marked complete).
 * Subscribers hear of downloads, new and complete randomiser transects and sent transects through
 * the messaging center, with ITransectService as the sender type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.ExtensionMethods;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Core.Services.PdfService;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Exceptions;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Models.Questionnaires;
using ZenneVio.Services.LocationService;
using ZenneVio.Services.RequestProvider;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.Services.Transect
{
    using Transect = ZenneVio.Core.Models.Questionnaires.Transect;

    /// <summary>
    /// InProgressTransect and QuestionnairesInitialLoadComplete change through SetProperty so that
    /// bindings are told. Both collections are read-only fields whose contents are replaced in
    /// place, so bound views stay attached to the same objects.
    /// </summary>
    public class TransectService : ExtendedBindableObject, ITransectService
    {
        private readonly ILocationService _locationService;
        private readonly IMessagingCenter _messagingCenter;
        private readonly IPdfService _pdfService;
        private readonly IQuestionnaireRepository _questionnaireRepository;
        private readonly IRandomiserRepository _randomiserRepository;
        private readonly IRequestProvider _requestProvider;
        private readonly ITransectRepository _transectRepository;
        /// <summary>
        /// Holds the transects of the user recorded in _transectsUserId.
        /// </summary>
        private readonly MvxObservableCollection<Transect> _transects = new MvxObservableCollection<Transect>();
        /// <summary>
        /// SaveIterationsAsync reads this, so one of the initialise or restore methods must have
        /// succeeded before it is called.
        /// </summary>
        private InProgressTransect _inProgressTransect;
        /// <summary>
        /// Becomes true at the end of the first RefreshQuestionnairesAsync. Nothing here sets it
        /// back to false.
        /// </summary>
        private bool _questionnairesInitialLoadComplete;
        /// <summary>
        /// Null until the first full reload, so EnsureTransectsLoadedAsync loads when it first sees
        /// a signed-in user.
        /// </summary>
        private Guid? _transectsUserId;

        public TransectService(
            ILocationService locationService,
            IMessagingCenter messagingCenter,
            IPdfService pdfService,
            IQuestionnaireRepository questionnaireRepository,
            IRandomiserRepository randomiserRepository,
            IRequestProvider requestProvider,
            ITransectRepository transectRepository)
        {
            _locationService = locationService;
            _messagingCenter = messagingCenter;
            _pdfService = pdfService;
            _questionnaireRepository = questionnaireRepository;
            _randomiserRepository = randomiserRepository;
            _requestProvider = requestProvider;
            _transectRepository = transectRepository;
        }

        /// <summary>
        /// Returns the same list object every time, so a bound view sees each later change.
        /// </summary>
        public ObservableCollection<Transect> Transects => _transects;

        public MvxObservableCollection<Questionnaire> Questionnaires { get; } = new MvxObservableCollection<Questionnaire>();

        /// <summary>
        /// Replaced whole by each successful initialise or restore.
        /// </summary>
        public InProgressTransect InProgressTransect
        {
            get => _inProgressTransect;
            private set => SetProperty(ref _inProgressTransect, value);
        }

        public bool QuestionnairesInitialLoadComplete
        {
            get => _questionnairesInitialLoadComplete;
            private set => SetProperty(ref _questionnairesInitialLoadComplete, value);
        }

        #region Questionnaires

        /// <summary>
        /// Adds the server's new questionnaires to local storage, updates the headlines of the known
        /// ones and drops those the server no longer gives, unless a saved transect still uses them.
        /// Offline, the local questionnaires are shown as they are.
        /// </summary>
        public async Task RefreshQuestionnairesAsync()
        {
            // The randomiser sets read with the questionnaires count their saved complete transects,
            // and a questionnaire a saved transect uses is kept.
            await EnsureTransectsLoadedAsync();

            // Starts from every questionnaire stored for the user, downloaded or not. This list is
            // edited below and becomes the shown list.
            var questionnaires = await _questionnaireRepository.GetQuestionnairesAsync(Settings.UserId);

            List<DtoQuestionnaireHeadline> headlines = null;

            // An authentication failure is rethrown to the caller. Any other failure is reported
            // and leaves headlines null, so the stored questionnaires are shown unchanged.
            try
            {
                headlines = await _requestProvider.GetAsync<List<DtoQuestionnaireHeadline>>(GlobalSetting.Instance.QuestionnaireHeadlinesEnpoint, Settings.AuthAccessToken);
            }
            catch (ServiceAuthenticationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Crashes.TrackException(ex, new { Settings.UserId });
            }

            if (headlines != null)
            {
                // These are stored questionnaires missing from the server's list. ToList takes a
                // copy, so removing items from questionnaires inside the loop does not break the
                // enumeration.
                foreach (var old in questionnaires.Where(q => headlines.All(h => h.Id != q.Id)).ToList())
                {
                    // Matched by SqliteId, because transects refer to the local row. For example,
                    // a withdrawn questionnaire with one saved transect stays stored and shown.
                    if (_transects.Any(t => t.QuestionnaireSqliteId == old.SqliteId))
                    {
                        continue;
                    }

                    // Removes the row and its PDF folder, then drops the questionnaire from the
                    // list to be shown.
                    await DeleteQuestionnaireAsync(old);
                    questionnaires.Remove(old);
                }

                foreach (var headline in headlines.Select(h => h.ToModel()))
                {
                    var questionnaire = questionnaires.FirstOrDefault(q => q.Id == headline.Id);

                    // A questionnaire new to the device is stored as the headline model itself,
                    // owned by the signed-in user. For it, the four copies below assign its own
                    // values back.
                    if (questionnaire == null)
                    {
                        questionnaire = headline;
                        questionnaire.UserId = Settings.UserId;
                        questionnaires.Add(questionnaire);
                    }

                    // For a known questionnaire only these four fields follow the server, so a
                    // downloaded one keeps its sections and its Downloaded flag.
                    questionnaire.Description = headline.Description;
                    questionnaire.Start = headline.Start;
                    questionnaire.End = headline.End;
                    questionnaire.MinimumMobileAppVersion = headline.MinimumMobileAppVersion;

                    // Every questionnaire on the server's list, new or known, is saved on each
                    // refresh.
                    await _questionnaireRepository.SaveQuestionnaireAsync(questionnaire);
                }
            }

            // Also fires offline when nothing is stored, because the check runs after the merge.
            if (!questionnaires.Any())
            {
                Analytics.TrackEvent(EAnalyticEvents.NoQuestionnairesLoaded, new { Settings.UserId });
            }

            // Sorts with the questionnaire's own ordering and refills the shown list in place. The
            // property change is raised so that bindings on the property itself refresh too.
            questionnaires.Sort();
            Questionnaires.ReplaceWith(questionnaires);
            OnPropertyChanged(nameof(Questionnaires));

            // Set even when the server could not be reached, so views stop waiting once the stored
            // list is shown.
            QuestionnairesInitialLoadComplete = true;
        }

        public Task<Questionnaire> GetQuestionnaireAsync(int sqliteId)
        {
            return _questionnaireRepository.GetQuestionnaireAsync(sqliteId);
        }

        /// <summary>
        /// Stores the full questionnaire in place of its headline, keeps its help PDFs, and tells the
        /// server it was received.
        /// </summary>
        public async Task<bool> DownloadQuestionnaireAsync(int sqliteId)
        {
            // Only a questionnaire in the shown list can be downloaded, so
            // RefreshQuestionnairesAsync must have run first. An unknown SqliteId returns false.
            var headline = Questionnaires.FirstOrDefault(q => q.SqliteId == sqliteId);

            if (headline == null)
            {
                return false;
            }

            // A failure of this request is not caught, so it reaches the caller and the stored
            // headline stays as it was.
            var full = await _requestProvider.GetAsync<DtoQuestionnaireFull>(GlobalSetting.Instance.GetQuestionnaireFull(headline.Id), Settings.AuthAccessToken);

            var questionnaire = full.Questionnaire.ToQuestionnaireModel();
            // Keeps the headline's SqliteId and owner, so the full questionnaire is stored as the
            // same local questionnaire that saved transects and the shown list refer to.
            questionnaire.SqliteId = headline.SqliteId;
            questionnaire.UserId = headline.UserId;
            questionnaire.Downloaded = true;

            // Every section, section group, question, answer type and answer value is stamped with
            // the questionnaire's owner. Every part except section groups also gets the
            // questionnaire id, and the parts of a question get its question id.
            foreach (var section in questionnaire.Sections)
            {
                section.QuestionnaireId = questionnaire.Id;
                section.UserId = questionnaire.UserId;

                if (section.SectionGroup != null)
                {
                    section.SectionGroup.UserId = questionnaire.UserId;
                }

                foreach (var question in section.Questions)
                {
                    question.QuestionnaireId = questionnaire.Id;
                    question.UserId = questionnaire.UserId;
                    question.AnswerType.QuestionId = question.Id;
                    question.AnswerType.QuestionnaireId = questionnaire.Id;
                    question.AnswerType.UserId = questionnaire.UserId;

                    foreach (var answerTypeValue in question.AnswerType.AnswerTypeValues)
                    {
                        answerTypeValue.QuestionId = question.Id;
                        answerTypeValue.QuestionnaireId = questionnaire.Id;
                        answerTypeValue.UserId = questionnaire.UserId;
                    }

                    if (!string.IsNullOrEmpty(question.InfoUri))
                    {
                        // The PDF service returns null when a PDF cannot be fetched, so
                        // LocalInfoUri stays null and the download still carries on.
                        question.LocalInfoUri = await _pdfService.SaveAsync(question.InfoUri, questionnaire.UserId, questionnaire.Id, question.Id);
                    }
                }
            }

            await _questionnaireRepository.SaveQuestionnaireAsync(questionnaire);

            // The server is told only after the local save, so the questionnaire is already stored
            // if this call fails.
            await _requestProvider.GetAsync<bool>(GlobalSetting.Instance.GetQuestionnaireReceived(questionnaire.Id), Settings.AuthAccessToken);

            // Puts the full questionnaire at the headline's position, which keeps the sort order.
            Questionnaires[Questionnaires.IndexOf(headline)] = questionnaire;

            // Subscribers can reload anything that depends on which questionnaires are downloaded.
            _messagingCenter.Send<ITransectService>(this, MessageKeys.QuestionnaireDownloaded);

            return true;
        }

        /// <summary>
        /// Clears every questionnaire kept on the device, of every user, with their help PDFs.
        /// </summary>
        public async Task DeleteQuestionnairesAsync()
        {
            // Each questionnaire goes through DeleteQuestionnaireAsync, so its PDF folder is
            // removed along with its row.
            foreach (var questionnaire in await _questionnaireRepository.GetQuestionnairesAsync())
            {
                await DeleteQuestionnaireAsync(questionnaire);
            }

            // QuestionnairesInitialLoadComplete stays true, so the empty list is shown as loaded.
            Questionnaires.ReplaceWith(Enumerable.Empty<Questionnaire>());
            OnPropertyChanged(nameof(Questionnaires));

            Analytics.TrackEvent(EAnalyticEvents.QuestionnairesDeleted, new { Settings.UserId });
        }

        private async Task DeleteQuestionnaireAsync(Questionnaire questionnaire)
        {
            // Deletes the row first, then the PDF folder for that user and questionnaire.
            await _questionnaireRepository.DeleteQuestionnaireAsync(questionnaire);
            _pdfService.DeletePdfsForQuestionnaire(questionnaire.UserId, questionnaire.Id);
        }

        #endregion

        #region In progress transect

        public async Task<bool> InitialiseNewInProgressTransectAsync(int questionnaireSqliteId, Guid? randommiserSetEntryId, string defaultAdress = "")
        {
            var questionnaire = await _questionnaireRepository.GetQuestionnaireAsync(questionnaireSqliteId);

            // A headline alone cannot be answered; the questionnaire must have been downloaded.
            if (questionnaire == null || !questionnaire.Downloaded)
            {
                return false;
            }

            Location location = null;

            // A randomiser transect starts at the entry's location. If no entry has that id, the
            // location stays null, but the entry id is still kept on the transect.
            if (randommiserSetEntryId.HasValue)
            {
                var entry = await _randomiserRepository.GetRandomiserSetEntryAsync(randommiserSetEntryId.Value);

                if (entry != null)
                {
                    location = new Location(entry.Latitude, entry.Longitude, entry.Location, entry.Ward);
                }
            }

            // Gets a fresh id and one empty SectionIterations per section. Nothing is stored until
            // the first SaveIterationsAsync.
            InProgressTransect = new InProgressTransect(_locationService, Guid.NewGuid(), questionnaire,
                questionnaire.Sections.Select(s => new SectionIterations(s)).ToList(), location, defaultAdress, randommiserSetEntryId);

            return true;
        }

        public async Task<bool> RestoreInProgressTransectAsync(Transect transect)
        {
            // The transect finds its questionnaire by SqliteId, so the restore fails once that
            // questionnaire has been deleted.
            var questionnaire = await _questionnaireRepository.GetQuestionnaireAsync(transect.QuestionnaireSqliteId);

            if (questionnaire == null)
            {
                return false;
            }

            // Reads the saved iterations, so the restored transect continues with the answers it
            // had.
            var sectionIterations = await _transectRepository.GetSectionIterationsForTransectAsync(transect.Id);

            InProgressTransect = new InProgressTransect(_locationService, transect.Id, questionnaire, sectionIterations,
                transect.Location, transect.DefaultAddress, transect.RandomiserSetEntryId, transect.TrackedItemId, transect.IsUpdate);

            // Recomputes which sections show, from every iteration of the pre sections flattened
            // into one list.
            InProgressTransect.SetSectionIterationVisibility(InProgressTransect.PreSectionIterations.SelectMany(s => s.Iterations).ToList());

            return true;
        }

        /// <summary>
        /// Starts an update of a tracked item: each section that holds earlier answers gets one
        /// iteration at the item's location with those answers filled in.
        /// </summary>
        public async Task<bool> RestoreTrackedItemTransectAsync(TrackedItem trackedItem, List<TrackedItemAnswer> answers)
        {
            // The questionnaire id comes from the first answer. With no answers the id is null, no
            // questionnaire matches, and the method returns false.
            var questionnaireId = answers.FirstOrDefault()?.QuestionnaireId;
            var headline = Questionnaires.FirstOrDefault(q => q.Id == questionnaireId && q.Downloaded);

            if (headline == null)
            {
                return false;
            }

            // The stored copy is read because the shown list may hold a different object for it.
            var questionnaire = await _questionnaireRepository.GetQuestionnaireAsync(headline.SqliteId);
            // A missing address becomes empty, and the ward is always empty.
            var location = new Location(trackedItem.Latitude, trackedItem.Longitude, trackedItem.Address ?? string.Empty, string.Empty);
            var sectionIterations = questionnaire.Sections.Select(s => new SectionIterations(s)).ToList();

            foreach (var sectionIteration in sectionIterations)
            {
                // A section with none of its questions answered earlier gets no iteration.
                if (!sectionIteration.Section.Questions.Any(q => answers.Any(a => a.QuestionId == q.Id)))
                {
                    continue;
                }

                // For example, a section where one of three questions was answered earlier gets a
                // single iteration; its two other answers stay as created.
                var iteration = sectionIteration.CreateIteration();
                iteration.Location = location;

                foreach (var answer in iteration.Answers)
                {
                    var values = answers.Where(a => a.QuestionId == answer.Question.Id).ToList();

                    // A value that fails to parse abandons the whole restore, and
                    // InProgressTransect keeps its earlier value.
                    if (values.Any() && !await answer.ParseAnswerAsync(values))
                    {
                        return false;
                    }
                }

                sectionIteration.Iterations.Add(iteration);
            }

            // Gets a new transect id, no randomiser entry, the tracked item's id and IsUpdate set
            // to true. SendTransectNowAsync then posts it as an update.
            InProgressTransect = new InProgressTransect(_locationService, Guid.NewGuid(), questionnaire, sectionIterations,
                location, trackedItem.Address, null, trackedItem.Id, true);

            InProgressTransect.SetSectionIterationVisibility(InProgressTransect.PreSectionIterations.SelectMany(s => s.Iterations).ToList());

            return true;
        }

        /// <summary>
        /// Stores the in-progress transect, the first time, and the given iterations: a new one is
        /// added to its section, an edited copy takes the place of the one it was copied from.
        /// </summary>
        public async Task SaveIterationsAsync(params Iteration[] iterations)
        {
            // Checked before the save below stores the transect, so this records whether this call
            // created it. The randomiser message at the end depends on it.
            var isNew = await _transectRepository.GetTransectAsync(InProgressTransect.TransectId) == null;
            // Returns the stored transect, under whose Id the iterations are saved.
            var transect = await _transectRepository.SaveNewTransectAsync(InProgressTransect);

            foreach (var iteration in iterations)
            {
                // First throws when no section matches, so every iteration must belong to a
                // section of the in-progress questionnaire.
                var sectionIterations = InProgressTransect.SectionIterations.First(s => s.Section.Id == iteration.Section.Id);

                // A SqliteId of 0 marks an iteration that has never been stored; it is appended to
                // its section.
                if (iteration.SqliteId == 0)
                {
                    await _transectRepository.SaveNewIterationAsync(iteration, transect.Id);
                    sectionIterations.Iterations.Add(iteration);
                }
                else
                {
                    await _transectRepository.SaveExistingIterationAsync(iteration, transect.Id);
                    // An edited copy carries the stored iteration's SqliteId but is a different
                    // object, so it takes that iteration's index. The same object is left where it
                    // is, and a stored iteration that is not held is appended.
                    var saved = sectionIterations.Iterations.FirstOrDefault(i => i.SqliteId == iteration.SqliteId);

                    if (saved == null)
                    {
                        sectionIterations.Iterations.Add(iteration);
                    }
                    else if (saved != iteration)
                    {
                        sectionIterations.Iterations[sectionIterations.Iterations.IndexOf(saved)] = iteration;
                    }
                }
            }

            // Refreshes only this transect in the held list, adding it on the first save.
            await RefreshTransectsAsync(transect);

            // Sent once, on the save that first stores a randomiser transect.
            if (isNew && InProgressTransect.RandomiserSetEntryId.HasValue)
            {
                _messagingCenter.Send<ITransectService, Guid>(this, MessageKeys.RandomiserSetEntryTransectCreated, InProgressTransect.RandomiserSetEntryId.Value);
            }
        }

        #endregion

        #region Transects

        /// <summary>
        /// Loads the signed-in user's transects, unless they are the ones already held.
        /// </summary>
        public async Task EnsureTransectsLoadedAsync()
        {
            // After the signed-in user changes, the ids differ and the whole list is reloaded.
            if (_transectsUserId != Settings.UserId)
            {
                await RefreshTransectsAsync();
            }
        }

        /// <summary>
        /// Reloads every saved transect of the user, or just the one given, with its summary lines.
        /// </summary>
        public async Task RefreshTransectsAsync(Transect transect = null)
        {
            if (transect == null)
            {
                var transects = await _transectRepository.GetAllTransectsAsync(Settings.UserId);

                foreach (var t in transects)
                {
                    // Every summary is filled in before the list is replaced, so the list is
                    // swapped in a single step.
                    await _transectRepository.PopulateTransectInformationAsync(t);
                }

                _transects.ReplaceWith(transects);
                // Recorded only after a full reload; a single-transect refresh leaves it
                // unchanged.
                _transectsUserId = Settings.UserId;
                return;
            }

            // Reads the stored copy again, so any changes saved since are picked up.
            var refreshed = await _transectRepository.GetTransectAsync(transect.Id);
            await _transectRepository.PopulateTransectInformationAsync(refreshed);

            // Matched by Id, because the stored copy is a new object. A transect not yet held is
            // appended.
            var index = _transects.ToList().FindIndex(t => t.Id == refreshed.Id);

            if (index < 0)
            {
                _transects.Add(refreshed);
            }
            else
            {
                _transects[index] = refreshed;
            }
        }

        public async Task<bool> DeleteTransectAsync(Guid transectId)
        {
            // The transect leaves the held list only when the repository reports the delete
            // succeeded.
            if (!await _transectRepository.DeleteTransectAsync(transectId))
            {
                return false;
            }

            RemoveTransect(transectId);

            return true;
        }

        /// <summary>
        /// Posts the answers of every visible section, then removes the transect from the device.
        /// </summary>
        public async Task<bool> SendTransectNowAsync(Guid transectId)
        {
            var transect = await _transectRepository.GetTransectAsync(transectId);

            if (transect == null)
            {
                return false;
            }

            var sectionIterations = await _transectRepository.GetSectionIterationsForTransectAsync(transectId);
            // The single-selection answers of Start sections decide which sections are visible.
            var startAnswers = sectionIterations
                .Where(s => s.Section.SectionType == SectionType.Start)
                .SelectMany(s => s.Iterations).SelectMany(i => i.Answers).OfType<SingleSelectionAnswer>().ToList();

            var submitAnswers = new List<SubmitAnswer>();

            foreach (var sectionIteration in sectionIterations)
            {
                // A section hidden by those answers sends nothing, even if iterations were saved
                // in it.
                sectionIteration.UpdateVisiblity(startAnswers);

                if (!sectionIteration.IsVisible)
                {
                    continue;
                }

                foreach (var iteration in sectionIteration.Iterations)
                {
                    foreach (var answer in iteration.Answers)
                    {
                        // One answer can give several submit answers; each is tied to the
                        // transect, its questionnaire and its iteration.
                        submitAnswers.AddRange(await answer.ToSubmitAnswersAsync(transect, transect.QuestionnaireId, iteration));
                    }
                }
            }

            // IsUpdate is sent with the answers. The reply is read with the randomiser
            // repository's Result type.
            var result = await _requestProvider.PostAsync<RandomiserRepository.Result>(GlobalSetting.Instance.GetSubmitAnswersEndpoint(),
                new { AnswersForUpload = submitAnswers, transect.IsUpdate }, Settings.AuthAccessToken);

            // A null reply or a false Success keeps the transect on the device so it can be sent
            // again. An exception from the post reaches the caller.
            if (result?.Success != true)
            {
                return false;
            }

            // The transect is deleted locally only after the server has accepted it.
            await _transectRepository.DeleteTransectAsync(transectId);
            RemoveTransect(transectId);

            // The message carries the transect read before the delete.
            _messagingCenter.Send<ITransectService, Transect>(this, MessageKeys.TransectSubmitted, transect);

            if (transect.QuestionnaireType == QuestionnaireType.TrackedItem)
            {
                _messagingCenter.Send<ITransectService>(this, MessageKeys.TrackedItemSubmitted);
            }

            if (transect.RandomiserSetEntryId.HasValue)
            {
                // The entry is complete before the caller reads its set again, not only when the
                // repository hears the message.
                var entry = await _randomiserRepository.GetRandomiserSetEntryAsync(transect.RandomiserSetEntryId.Value);

                if (entry != null)
                {
                    entry.Complete = true;
                    await _randomiserRepository.SaveRandomiserSetEntriesAsync(new[] { entry });
                }

                // Subscribers get the entry id even when no entry is stored for it.
                _messagingCenter.Send<ITransectService, Guid>(this, MessageKeys.RandomiserSetEntryComplete, transect.RandomiserSetEntryId.Value);
            }

            return true;
        }

        /// <summary>
        /// Marks the transect complete, to be sent from the transects tab.
        /// </summary>
        public async Task SendTransectLaterAsync(Guid transectId)
        {
            var transect = await _transectRepository.GetTransectAsync(transectId);

            // The transect stays on the device; only its Complete flag changes.
            transect.Complete = true;
            await _transectRepository.SaveTransectAsync(transect);
            // Refreshes the held copy so the list shows the transect as complete.
            await RefreshTransectsAsync(transect);

            if (transect.RandomiserSetEntryId.HasValue)
            {
                var entry = await _randomiserRepository.GetRandomiserSetEntryAsync(transect.RandomiserSetEntryId.Value);

                // Sent even when no entry is found. The set update needs the entry's AssignmentId,
                // which is the key sets are grouped by, so it is sent only when the entry exists.
                _messagingCenter.Send<ITransectService, Guid>(this, MessageKeys.RandomiserSetEntryTransectComplete, transect.RandomiserSetEntryId.Value);

                if (entry != null)
                {
                    _messagingCenter.Send<ITransectService, Guid>(this, MessageKeys.RandomiserSetUpdated, entry.AssignmentId);
                }
            }
        }

        private void RemoveTransect(Guid transectId)
        {
            // An id that is not held is ignored.
            var transect = _transects.FirstOrDefault(t => t.Id == transectId);

            if (transect != null)
            {
                _transects.Remove(transect);
            }
        }

        #endregion
    }
}
