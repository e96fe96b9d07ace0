/*
 * Backs the questionnaire list screen: it shows a welcome message, the questionnaires held by the
 * transect service and, when the randomiser setting is on, the randomiser sets the user can start,
 * continue or send completed surveys for. Each command runs under the shared IsBusy flag, so only
 * one action proceeds at a time, and a refresh loads questionnaires first and then randomiser sets
 * from the repository. Each set is held twice: as the repository model in _randomiserSetsModel,
 * which drives decisions and saves, and as a bindable BoRandomiserSet row, which is updated after
 * every change. Expired sets are reported to the repository once nothing is left to send or a day
 * has passed since they were first seen as expired. Messages named RandomiserSetUpdated trigger a
 * refresh of one set unless that set's id is being suppressed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Randomiser;
using ZenneVio.Core.Services;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Core.ViewModels;
using ZenneVio.Exceptions;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Models.Questionnaires;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.ViewModels
{
    public class QuestionnairesViewModel : ViewModelBase
    {
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly IMessagingCenter _messagingCenter;
        private readonly IRandomiserRepository _randomiserRepository;
        private readonly ITransectService _transectService;
        private readonly ISnackbarHelper _snackbarHelper;
        /// <summary>
        /// The repository's own model of all sets, replaced on each successful refresh and set to
        /// null when the refresh fails; continue, start and the start command's can-execute check
        /// all read it, and the first two return early when it is null.
        /// </summary>
        private RandomiserSets _randomiserSetsModel;
        /// <summary>
        /// Holds the id of a set while this view model itself is calling the repository for it. If
        /// a RandomiserSetUpdated message for that id arrives during the call,
        /// RefreshRandomiserSetAsync returns at once instead of reloading and reporting the same
        /// set again. The field is cleared after each call.
        /// </summary>
        private Guid? _surpressedRandomiserSetId;

        #region Protected members

        string _welcomeMessage;
        bool _hasQuestionnaires;
        bool _refreshingQuestionnaires;
        bool _randomiserEnabled;
        List<BoRandomiserSet> _randomiserSets;
        ICommand _refreshContentCommand;
        ICommand _downloadQuestionnaireCommand;
        ICommand _startTransectCommand;
        ICommand _continueRandomiserSetCommand;
        ICommand _startRandomiserSetCommand;
        ICommand _sendCompleteTransectsCommand;
        ICommand _navigateToSettingsCommand;

        #endregion

        #region Public members

        /// <summary>
        /// Bindable row for one randomiser set. Id is fixed by the constructor, and the other
        /// properties are recalculated from the model by Update, so one row instance can be kept
        /// and refreshed in place.
        /// </summary>
        public class BoRandomiserSet : ExtendedBindableObject
        {
            private Guid _id;
            private string _ward;
            private TimeSpan _timeToComplete;
            private RandomiserSetState _state;
            private int _locationsRemaining;
            private bool _hasUnsentCompleteTransects;

            public BoRandomiserSet(RandomiserSet randomiserSet, int unsentCompleteTransectsCount)
            {
                Id = randomiserSet.Id;
                Update(randomiserSet, unsentCompleteTransectsCount);
            }

            public Guid Id { get => _id; private set => SetProperty(ref _id, value); }
            public string Ward { get => _ward; private set => SetProperty(ref _ward, value); }
            public TimeSpan TimeToComplete { get => _timeToComplete; private set => SetProperty(ref _timeToComplete, value); }
            public RandomiserSetState State { get => _state; private set => SetProperty(ref _state, value); }
            public int LocationsRemaining { get => _locationsRemaining; private set => SetProperty(ref _locationsRemaining, value); }
            public bool HasUnsentCompleteTransects { get => _hasUnsentCompleteTransects; private set => SetProperty(ref _hasUnsentCompleteTransects, value); }

            /// <summary>
            /// Copies display values from the model. LocationsRemaining subtracts the complete
            /// transects still held locally from the items not yet marked complete. For example, 3
            /// incomplete items and 1 such transect give 2. HasUnsentCompleteTransects is true for
            /// any count above zero.
            /// </summary>
            public void Update(RandomiserSet randomiserSet, int unsentCompleteTransectsCount)
            {
                Ward = randomiserSet.Ward;
                TimeToComplete = randomiserSet.RemainingTime;
                State = randomiserSet.State;
                LocationsRemaining = randomiserSet.Items.Where(i => !i.Complete).Count() - unsentCompleteTransectsCount;
                HasUnsentCompleteTransects = unsentCompleteTransectsCount > 0;
            }
        }

        #endregion

        public QuestionnairesViewModel(
            IDateTimeProvider dateTimeProvider,
            IIdentityService identityService,
            IMessagingCenter messagingCenter,
            INavigationService navigationService,
            IRandomiserRepository randomiserRepository,
            ISnackbarHelper snackbarHelper,
            ITransectService transectService) : base(
                navigationService,
                identityService,
                snackbarHelper)
        {
            _dateTimeProvider = dateTimeProvider;
            _randomiserRepository = randomiserRepository;
            _messagingCenter = messagingCenter;
            _transectService = transectService;
            _snackbarHelper = snackbarHelper;

            // Subscribe to updates from the services that are called for
            // elsewhere in the app.
            _messagingCenter.Subscribe<IRandomiserRepository, Guid>(this, "RandomiserSetUpdated", async (sender, randomiserSetId) =>
            {
                await RefreshRandomiserSetAsync(randomiserSetId);
            });
            _messagingCenter.Subscribe<ITransectService, Guid>(this, "RandomiserSetUpdated", async (sender, randomiserSetId) =>
            {
                await RefreshRandomiserSetAsync(randomiserSetId);
            });

            // The PropertyChanged handler covers the Questionnaires property itself being raised
            // as changed, and CollectionChanged covers items being added or removed. Both
            // recompute HasQuestionnaires from the current collection.
            _transectService.PropertyChanged += TransectService_PropertyChanged;
            _transectService.Questionnaires.CollectionChanged += Questionnaires_CollectionChanged;

            RandomiserSets = new List<BoRandomiserSet>();
        }

        private void Questionnaires_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            HasQuestionnaires = _transectService.Questionnaires.Any();
        }

        private void TransectService_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_transectService.Questionnaires))
            {
                HasQuestionnaires = _transectService.Questionnaires.Any();
            }
        }

        /// <summary>
        /// Builds the welcome text and reads the randomiser switch before the first refresh,
        /// because RefreshContentAsync only loads randomiser sets when RandomiserEnabled is already
        /// true.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            // If only a child message is set, then don't add in a blank line.
            var separator = string.IsNullOrEmpty(Settings.ParentWelcomeMessage)
                ? string.Empty
                : "\r\n\r\n";

            // With parent "A" and child "B" this gives "A", a blank line, then "B". With an empty
            // parent it gives only "B". An empty child still leaves the trailing separator after
            // the parent.
            WelcomeMessage = $"{Settings.ParentWelcomeMessage}{separator}{Settings.ChildWelcomeMessage}";

            RandomiserEnabled = Settings.RandomiserEnabled;

            await RefreshContentAsync();

            await base.InitializeAsync(navigationData);
        }

        public string WelcomeMessage
        {
            get => _welcomeMessage;
            set => SetProperty(ref _welcomeMessage, value);
        }

        /// <summary>
        /// Exposed directly so the view can bind to the service's own questionnaire collection.
        /// </summary>
        public ITransectService TransectService => _transectService;

        public bool HasQuestionnaires
        {
            get => _hasQuestionnaires;
            set => SetProperty(ref _hasQuestionnaires, value);
        }

        public bool RefreshingQuestionnaires
        {
            get => _refreshingQuestionnaires;
            set => SetProperty(ref _refreshingQuestionnaires, value);
        }

        public bool RandomiserEnabled
        {
            get => _randomiserEnabled;
            set => SetProperty(ref _randomiserEnabled, value);
        }

        public List<BoRandomiserSet> RandomiserSets
        {
            get => _randomiserSets;
            set => SetProperty(ref _randomiserSets, value);
        }

        public ICommand RefreshContentCommand => _refreshContentCommand ?? (_refreshContentCommand = new Command(async () => await RefreshContentAsync()));

        /// <summary>
        /// Refreshes questionnaires and, if enabled, randomiser sets. The IsBusy guard makes a
        /// second pull-to-refresh during a running one a no-op. RefreshingQuestionnaires drives the
        /// refresh indicator and is cleared at the end on the normal and general-exception paths.
        /// </summary>
        async Task RefreshContentAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            RefreshingQuestionnaires = true;

            bool randomiserFailed = false;

            try
            {
                await _transectService.RefreshQuestionnairesAsync();

                if (RandomiserEnabled)
                {
                    // Set to true before the repository call so that an exception from the call or
                    // from parsing still leaves it true and shows the snackbar below. It becomes
                    // false only after a successful parse. An exception from the questionnaire
                    // refresh happens before this line, so no randomiser message is shown then.
                    randomiserFailed = true;

                    var result = await _randomiserRepository.RefreshRandomiserSetsAsync();

                    if (result.Result != MergeResultOutcome.Failure)
                    {
                        _randomiserSetsModel = result.Value;

                        RandomiserSets = await ParseRandomiserSetsAsync(_randomiserSetsModel);

                        randomiserFailed = false;
                    }
                    else
                    {
                        // On failure both the model and the rows are cleared, so no stale set can
                        // be started or continued; the start and continue handlers return early
                        // while the model is null.
                        _randomiserSetsModel = null;

                        RandomiserSets = new List<BoRandomiserSet>();
                    }
                }
            }
            catch (ServiceAuthenticationException)
            {
                // An authentication failure hands off to the expired-login flow and returns at
                // once, skipping the snackbar and the resets of the busy and refreshing flags
                // below.
                await LoginExpiredAsync();
				return;
			}
            catch (Exception e)
            {
                Crashes.TrackException(e, new { Settings.UserId });
			}

            if (randomiserFailed)
            {
                SnackbarHelper.Show($"There was a problem loading the {Settings.RandomiserTitle.ToLower()} information, please try again.");
            }

            ((Command)StartRandomiserSetCommand).ChangeCanExecute();

            RefreshingQuestionnaires = false;
            IsBusy = false;
        }

        public ICommand DownloadQuestionnaireCommand => _downloadQuestionnaireCommand
            ?? (_downloadQuestionnaireCommand = new Command<int>(
                async (int questionnaireSqliteId) => await DownloadQuestionnaireAsync(questionnaireSqliteId),
                CanExecuteIsBusy));

        /// <summary>
        /// Asks the transect service to download one questionnaire by its SQLite id. Both a false
        /// result and a non-authentication exception leave success false and show the retry
        /// message.
        /// </summary>
        async Task DownloadQuestionnaireAsync(int questionnaireSqliteId)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            var success = false;

            try
            {
                success = await _transectService.DownloadQuestionnaireAsync(questionnaireSqliteId);
            }
            catch (ServiceAuthenticationException)
            {
                await LoginExpiredAsync();
                return;
            }
            catch (Exception ex)
            {
                Crashes.TrackException(ex, new { Settings.UserId });
			}

            if (!success)
            {
                _snackbarHelper.Show("There was a problem downloading the questionnaire, please try again.");
            }

            IsBusy = false;
        }

        public ICommand StartTransectCommand => _startTransectCommand ?? (_startTransectCommand = new Command<Questionnaire>
        (
            async (Questionnaire questionnaire) => await StartTransectAsync(questionnaire),
            CanExecuteIsBusy
        ));

        /// <summary>
        /// Creates a new in-progress transect for the questionnaire with no randomiser entry
        /// (null), then opens the start page that matches the questionnaire type. If initialisation
        /// returns false, it stays on this page and only clears IsBusy.
        /// </summary>
        async Task StartTransectAsync(Questionnaire questionnaire)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            if (!await _transectService.InitialiseNewInProgressTransectAsync(questionnaire.SqliteId, null))
            {
                IsBusy = false;
                return;
            }

            if (questionnaire.Type == QuestionnaireType.TrackedItem)
            {
                await NavigationService.NavigateToAsync<StartTrackedItemViewModel>();
			}
			else
            {
                await NavigationService.NavigateToAsync<StartTransectViewModel>();
			}

			IsBusy = false;
        }

        public ICommand ContinueRandomiserSetCommand => _continueRandomiserSetCommand 
            ?? (_continueRandomiserSetCommand = new Command<Guid>(
                async (Guid id) => await ContinueRandomiserSetAsync(id),
                CanExecuteIsBusy));

        /// <summary>
        /// Continues a set the user has already started. Unknown ids, complete sets and sets not
        /// yet started are ignored. Expired sets are handled in place without navigation, and every
        /// other state opens the set's page with its id.
        /// </summary>
        async Task ContinueRandomiserSetAsync(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            var randomiserSet = _randomiserSetsModel?.Sets.FirstOrDefault(s => s.Id == id);

            if (randomiserSet == null ||
                randomiserSet.State == RandomiserSetState.Complete ||
                randomiserSet.State == RandomiserSetState.NotStarted)
            {
                IsBusy = false;
                return;
            }

            // For an expired set there are two outcomes. With nothing left to send, the expiry is
            // reported right away. Otherwise the set is stamped as seen-expired once (only if not
            // already stamped) and saved, which starts the one-day grace period that
            // ParseRandomiserSetsAsync and RefreshRandomiserSetAsync check.
            if (randomiserSet.State == RandomiserSetState.Expired)
            {
                var remainingUnsentTransectCount = RandomiserSetUnsentCompleteTransectsCount(randomiserSet);

                if (remainingUnsentTransectCount == 0)
                {
                    // If it's expired, and there are no transects kept that could be sent, then
                    // always mark it as expired now, so that it isn't retried.
                    await _randomiserRepository.ReportRandomiserSetExpiredAsync(randomiserSet.Id);
                }
                else if (randomiserSet.SeenExpiredAt == null)
                {
                    randomiserSet.MarkAsSeenExpired();

                    await _randomiserRepository.SaveRandomiserSetEntriesAsync(randomiserSet.Items);

                    _randomiserSetsModel.UpdateRandomiserSet(randomiserSet);
                }

                // The row is updated in place, then a new list holding the same rows is assigned,
                // so the value given to SetProperty is a different reference from the stored one.
                RandomiserSets.First(rs => rs.Id == randomiserSet.Id).Update(randomiserSet, remainingUnsentTransectCount);
                RandomiserSets = new List<BoRandomiserSet>(RandomiserSets);

                ((Command)StartRandomiserSetCommand).ChangeCanExecute();

                IsBusy = false;
                return;
            }

            await NavigationService.NavigateToAsync<RandomiserSetViewModel>(id);

            IsBusy = false;
        }

        public ICommand StartRandomiserSetCommand => _startRandomiserSetCommand 
            ?? (_startRandomiserSetCommand = new Command<Guid>(
                async (Guid id) => await StartRandomiserSetAsync(id),
                CanStartRandomiserSet));

        /// <summary>
        /// The model decides whether the set may start. Only when StartRandomiserSet returns true
        /// are the set's entries saved and its page opened. The row is updated after navigation
        /// returns, using the model's new state and the current count of complete transects.
        /// </summary>
        async Task StartRandomiserSetAsync(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            if (_randomiserSetsModel == null)
            {
                IsBusy = false;
                return;
            }

            if (!_randomiserSetsModel.StartRandomiserSet(id))
            {
                IsBusy = false;
                return;
            }

            var set = _randomiserSetsModel.Sets.First(s => s.Id == id);

            await _randomiserRepository.SaveRandomiserSetEntriesAsync(set.Items);

            await NavigationService.NavigateToAsync<RandomiserSetViewModel>(id);

            RandomiserSets.First(rs => rs.Id == set.Id).Update(set, RandomiserSetUnsentCompleteTransectsCount(set));
            RandomiserSets = new List<BoRandomiserSet>(RandomiserSets);

            IsBusy = false;
        }

        /// <summary>
        /// The id argument is not used: whether any set can start is decided by the whole model,
        /// and a null model means false. IsBusy is not part of this check; the handler itself
        /// returns early while busy.
        /// </summary>
        bool CanStartRandomiserSet(Guid id)
        {
            return _randomiserSetsModel?.CanStartRnndomiserSet() ?? false;
        }

        public ICommand SendCompleteTransectsCommand => _sendCompleteTransectsCommand 
            ?? (_sendCompleteTransectsCommand = new Command<Guid>(
                async (Guid randomiserSetId) => await SendCompleteTransectsAsync(randomiserSetId),
                CanExecuteIsBusy));

        /// <summary>
        /// Sends each complete transect linked to the set's entries, one per entry (the first
        /// match). A failed send or a non-authentication exception marks the batch as failed but
        /// does not stop the remaining sends. A single refresh of the set then runs, and one
        /// summary message is shown.
        /// </summary>
        async Task SendCompleteTransectsAsync(Guid randomiserSetId)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            var set = _randomiserSetsModel.Sets.FirstOrDefault(r => r.Id == randomiserSetId);

            if (set == null)
            {
                _snackbarHelper.Show("There was a problem sending some complete surveys, please try again.");

                IsBusy = false;
                return;
            }

            // Suppression spans the whole loop, so update messages for this set raised by
            // individual sends are ignored, and the set is refreshed once afterwards.
            _surpressedRandomiserSetId = randomiserSetId;

            bool success = true;

            foreach (var entry in set.Items)
            {
                var transect = _transectService.Transects.FirstOrDefault(t => t.RandomiserSetEntryId == entry.Id && t.Complete);

                if (transect != null)
                {
                    try
                    {
                        if (!await _transectService.SendTransectNowAsync(transect.Id))
                        {
                            success = false;
                        }
                    }
                    catch (ServiceAuthenticationException)
                    {
                        await LoginExpiredAsync();
                        return;
                    }
                    catch (Exception ex)
                    {
						Crashes.TrackException(ex, new { Settings.UserId });
						success = false;
                    }
                }
            }

            _surpressedRandomiserSetId = null;

            await RefreshRandomiserSetAsync(randomiserSetId);

            if (success)
            {
                _snackbarHelper.Show("Complete surveys successfully sent.");
            }
            else
            {
                _snackbarHelper.Show("There was a problem sending some complete surveys, please try again.");
            }

            IsBusy = false;
        }

        public ICommand NavigateToSettingsCommand => _navigateToSettingsCommand ?? (_navigateToSettingsCommand = new Command
        (
            async () => await NavigateToSettingsAsync(),
            CanExecuteIsBusy
        ));

        async Task NavigateToSettingsAsync()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            await NavigationService.NavigateToAsync<SettingsViewModel>();

            IsBusy = false;
        }

        /// <summary>
        /// Called by the base class when IsBusy changes. Every command is listed so the buttons
        /// bound to them enable and disable together.
        /// </summary>
        protected override void ChangeCanExecuteIsBusy()
        {
            ((Command)DownloadQuestionnaireCommand).ChangeCanExecute();
            ((Command)RefreshContentCommand).ChangeCanExecute();
            ((Command)StartTransectCommand).ChangeCanExecute();
            ((Command)ContinueRandomiserSetCommand).ChangeCanExecute();
            ((Command)StartRandomiserSetCommand).ChangeCanExecute();
            ((Command)NavigateToSettingsCommand).ChangeCanExecute();
            ((Command)SendCompleteTransectsCommand).ChangeCanExecute();
        }

        /// <summary>
        /// Removes the same subscriptions and event handlers the constructor added, so the
        /// messaging center and the longer-lived transect service stop calling into this view model
        /// once it is cleaned up.
        /// </summary>
        public override void Cleanup()
        {
            _messagingCenter.Unsubscribe<IRandomiserRepository, Guid>(this, "RandomiserSetUpdated");
            _messagingCenter.Unsubscribe<ITransectService, Guid>(this, "RandomiserSetUpdated");

            _transectService.PropertyChanged -= TransectService_PropertyChanged;
            _transectService.Questionnaires.CollectionChanged -= Questionnaires_CollectionChanged;

            base.Cleanup();
        }

        /// <summary>
        /// Turns the repository model into rows and settles expired sets on the way. Every set in
        /// the model gets a row, including expired ones that are reported here. Non-expired sets
        /// pass straight through with their complete-transect count.
        /// </summary>
        async Task<List<BoRandomiserSet>> ParseRandomiserSetsAsync(RandomiserSets randomiserSets)
        {
            var boRandomiserSets = new List<BoRandomiserSet>();

            foreach (var randomiserSet in randomiserSets.Sets)
            {
                if (randomiserSet.State != RandomiserSetState.Expired)
                {
                    boRandomiserSets.Add(new BoRandomiserSet(randomiserSet, RandomiserSetUnsentCompleteTransectsCount(randomiserSet)));
                    continue;
                }

                // Seen-expired sets are reported as expired once the grace day has passed or
                // nothing is left to send. Otherwise they keep their count, so the user can still
                // send the remaining surveys.
                if (randomiserSet.SeenExpiredAt.HasValue)
                {
                    // Don't mark the randomiser set as being locally expired a one day after
                    // the randomiser set expires, so that the user has an opportunity to view
                    // the 'Expired' randomiser set before it disappears.
                    var expiredDate = randomiserSet.SeenExpiredAt.Value.AddDays(1);

                    // If one day has passed since the set was seen as expired, then mark it as expired.
                    if (expiredDate <= _dateTimeProvider.UtcNow)
                    {
                        _surpressedRandomiserSetId = randomiserSet.Id;

                        await _randomiserRepository.ReportRandomiserSetExpiredAsync(randomiserSet.Id);

                        _surpressedRandomiserSetId = null;

                        boRandomiserSets.Add(new BoRandomiserSet(randomiserSet, 0));
                        continue;
                    }

                    var remainingUnsentTransectCount = RandomiserSetUnsentCompleteTransectsCount(randomiserSet);

                    if (remainingUnsentTransectCount == 0)
                    {
                        _surpressedRandomiserSetId = randomiserSet.Id;

                        await _randomiserRepository.ReportRandomiserSetExpiredAsync(randomiserSet.Id);

                        _surpressedRandomiserSetId = null;

                        boRandomiserSets.Add(new BoRandomiserSet(randomiserSet, 0));
                        continue;
                    }

                    boRandomiserSets.Add(new BoRandomiserSet(randomiserSet, remainingUnsentTransectCount));
                    continue;
                }

                var unsentCompleteTransectsCount = RandomiserSetUnsentCompleteTransectsCount(randomiserSet);

                // Expired but never seen as expired: if surveys remain to send, the set is stamped
                // now, which starts its grace day, and its entries are saved so the stamp
                // persists.
                if (unsentCompleteTransectsCount > 0)
                {
                    randomiserSet.MarkAsSeenExpired();

                    await _randomiserRepository.SaveRandomiserSetEntriesAsync(randomiserSet.Items);
                    boRandomiserSets.Add(new BoRandomiserSet(randomiserSet, unsentCompleteTransectsCount));
                }
                else
                {
                    // If a transect set expired when the app wasn't open, and there are
                    // no unsent complete transects, then mark it as expired now, so the
                    // randomiser does not attempt to send it to the server again.
                    _surpressedRandomiserSetId = randomiserSet.Id;

                    await _randomiserRepository.ReportRandomiserSetExpiredAsync(randomiserSet.Id);

                    _surpressedRandomiserSetId = null;

                    boRandomiserSets.Add(new BoRandomiserSet(randomiserSet, 0));
                }
            }

            return boRandomiserSets;
        }

        /// <summary>
        /// Reloads one set after a change message and applies the same expiry rules as
        /// ParseRandomiserSetsAsync. In addition, a set found complete is reported complete. Sets
        /// without a row in RandomiserSets are ignored.
        /// </summary>
        async Task RefreshRandomiserSetAsync(Guid id)
        {
            // Skips ids this view model is already reporting or sending, so its own repository
            // calls do not start a nested refresh of the same set.
            if (_surpressedRandomiserSetId.HasValue && _surpressedRandomiserSetId.Value == id)
            {
                return;
            }

            var randomiserSet = await _randomiserRepository.GetRandomiserSetAsync(id);

            var randomiserSetToUpdate = RandomiserSets.FirstOrDefault(rs => rs.Id == randomiserSet.Id);

            if (randomiserSetToUpdate == null)
            {
                return;
            }

            // A complete set is reported to the repository and shown with a count of zero.
            if (randomiserSet.State == RandomiserSetState.Complete)
            {
                _surpressedRandomiserSetId = randomiserSet.Id;

                await _randomiserRepository.ReportRandomiserSetCompleteAsync(randomiserSet.Id);

                _surpressedRandomiserSetId = null;

                randomiserSetToUpdate.Update(randomiserSet, 0);
            }
            else if (randomiserSet.State == RandomiserSetState.Expired)
            {
                // Don't mark the randomiser set as being locally expired a one day after
                // the randomiser set expires, so that the user has an opportunity to view
                // the 'Expired' randomiser set before it disappears.
                if (randomiserSet.SeenExpiredAt.HasValue)
                {
                    var expiredDate = randomiserSet.SeenExpiredAt.Value.AddDays(1);

                    // If it's been more than one day, and there are no more complete transects
                    // to send, then mark the randomiser set as expired, so it's never tried again.
                    if (expiredDate <= _dateTimeProvider.UtcNow)
                    {
                        _surpressedRandomiserSetId = randomiserSet.Id;

                        await _randomiserRepository.ReportRandomiserSetExpiredAsync(randomiserSet.Id);

                        _surpressedRandomiserSetId = null;

                        randomiserSetToUpdate.Update(randomiserSet, 0);
                    }
                    else if (RandomiserSetUnsentCompleteTransectsCount(randomiserSet) == 0)
                    {
                        _surpressedRandomiserSetId = randomiserSet.Id;

                        await _randomiserRepository.ReportRandomiserSetExpiredAsync(randomiserSet.Id);

                        _surpressedRandomiserSetId = null;

                        randomiserSetToUpdate.Update(randomiserSet, 0);
                    }
                    else
                    {
                        randomiserSetToUpdate.Update(randomiserSet, RandomiserSetUnsentCompleteTransectsCount(randomiserSet));
                    }
                }
                else
                {
                    var unsentCompleteTransectsCount = RandomiserSetUnsentCompleteTransectsCount(randomiserSet);

                    if (unsentCompleteTransectsCount > 0)
                    {
                        randomiserSet.MarkAsSeenExpired();

                        await _randomiserRepository.SaveRandomiserSetEntriesAsync(randomiserSet.Items);
                        randomiserSetToUpdate.Update(randomiserSet, unsentCompleteTransectsCount);
                    }
                    else
                    {
                        // If a transect set expired when the app wasn't open, and there are
                        // no unsent complete transects, then mark it as expired now, so the
                        // randomiser does not attempt to send it to the server again.
                        _surpressedRandomiserSetId = randomiserSet.Id;

                        await _randomiserRepository.ReportRandomiserSetExpiredAsync(randomiserSet.Id);

                        _surpressedRandomiserSetId = null;

                        randomiserSetToUpdate.Update(randomiserSet, 0);
                    }
                }
            }
            else
            {
                randomiserSetToUpdate.Update(randomiserSet, RandomiserSetUnsentCompleteTransectsCount(randomiserSet));
            }

            // The repository model is updated too, so later start and continue decisions see this
            // set's new state. The new list assignment then makes the setter receive a different
            // reference.
            _randomiserSetsModel.UpdateRandomiserSet(randomiserSet);
            RandomiserSets = new List<BoRandomiserSet>(RandomiserSets);

            ((Command)StartRandomiserSetCommand).ChangeCanExecute();
        }

        /// <summary>
        /// Counts transects in the transect service that are complete and linked to any entry of
        /// the set. More than one transect per entry is counted separately. For entries a, b and c
        /// with a complete transect on a, an incomplete one on b and a complete one on an entry
        /// outside the set, the result is 1. The id sequence is a deferred query and is enumerated
        /// again for each transect checked.
        /// </summary>
        int RandomiserSetUnsentCompleteTransectsCount(RandomiserSet randomiserSet)
        {
            var randomiserSetEntryIds = randomiserSet.Items.Select(rs => rs.Id);

            var transectCount = _transectService.Transects.Count(t => t.RandomiserSetEntryId.HasValue && t.Complete && randomiserSetEntryIds.Contains(t.RandomiserSetEntryId.Value));

            return transectCount;
        }

        /// <summary>
        /// Heading built from the configured randomiser title; a title of X gives "X Assignments".
        /// </summary>
        public string RandomiserTitle
        {
            get => Settings.RandomiserTitle + " Assignments";
        }

        /// <summary>
        /// Empty-list text that uses the same title in lower case, matching the wording of the
        /// refresh failure message.
        /// </summary>
        public string NoRandomiserAssignmentsText
        {
            get => "You currently have no " + Settings.RandomiserTitle.ToLower() + " assignments.";
        }
    }
}
