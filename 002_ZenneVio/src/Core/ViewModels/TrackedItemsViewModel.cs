/*
 * Lists tracked items for the current location, gathered from the tracked-item questionnaires the
 * transect service holds, and lets the user open one to continue it. InitializeAsync wires the
 * refresh triggers: the transect service's PropertyChanged and Questionnaires collection events,
 * plus the QuestionnaireDownloaded and TrackedItemSubmitted messages. It then reads the location
 * and loads the list. RefreshTrackedItemsAsync is the one loading path used by every trigger, and
 * its IsBusy guard makes an overlapping call return immediately. Cleanup undoes the subscriptions
 * made in InitializeAsync and belongs after it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Core.Services.TrackedItemService;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Exceptions;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.LocationService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
    public class TrackedItemsViewModel : ViewModelBase
    {
        #region Services and Helpers

        private readonly IMessagingCenter _messagingCenter;
        private readonly ITrackedItemService _trackedItemService;
        private readonly ILocationService _locationService;
        private readonly ISnackbarHelper _snackbarHelper;
        private readonly ITransectService _transectService;

        #endregion

        #region Instance Variables

        private ICommand _refreshTrackedItemsCommand;
        private ICommand _trackedItemSelectedCommand;
        private ICommand _navigateToSettingsCommand;
        /// <summary>
        /// Location.Default serves as the no-location value; InitializeAsync compares against it to
        /// detect a failed lookup.
        /// </summary>
        private Location _location = Location.Default;
        private List<TrackedItem> _trackedItems = new List<TrackedItem>();
        private string _feedback = string.Empty;

        #endregion

        #region Constructor

        public TrackedItemsViewModel(IMessagingCenter messagingCenter,
                                     INavigationService navigationService,
                                     ITrackedItemService trackedItemsService,
                                     ILocationService locationService,
                                     ISnackbarHelper snackbarHelper,
                                     IIdentityService identityService,
                                     ITransectService transectService)
            : base(navigationService, identityService, snackbarHelper)
        {
            _messagingCenter = messagingCenter;
            _trackedItemService = trackedItemsService;
            _locationService = locationService;
            _snackbarHelper = snackbarHelper;
            _transectService = transectService;

            // This instance's own PropertyChanged drives two reactions: a Location change reloads
            // the items, and an InitialLoad change re-raises FinishedInitialLoad.
            PropertyChanged += TrackedItemsViewModel_PropertyChanged;
        }

        #endregion

        #region InitializeAsync

        public override async Task InitializeAsync(object navigationData)
        {
            _transectService.PropertyChanged += TransectService_PropertyChanged;
            _transectService.Questionnaires.CollectionChanged += Questionnaires_CollectionChanged;

            // Both messages come from an ITransectService sender and only trigger a reload. The
            // subscriber key is this instance, which Cleanup uses to unsubscribe.
            _messagingCenter.Subscribe<ITransectService>(this, "QuestionnaireDownloaded", async (source) =>
            {
                await RefreshTrackedItemsAsync();
            });

            _messagingCenter.Subscribe<ITransectService>(this, "TrackedItemSubmitted", async (source) =>
            {
                await RefreshTrackedItemsAsync();
            });

            try
            {
                var location = await _locationService.GetLocationAsync(false, "");

                // When the service returns Location.Default, the view shows feedback and
                // InitialLoad is cleared so FinishedInitialLoad can become true. The base
                // InitializeAsync call is skipped on this path.
                if (location == Location.Default)
                {
                    Feedback = "Unable to load location.";

                    InitialLoad = false;

                    return;
                }

                // Assigning a new Location raises PropertyChanged, whose handler starts a refresh.
                // The explicit call below then either runs or returns at the IsBusy check,
                // depending on whether that refresh is still in progress.
                Location = location;

                await RefreshTrackedItemsAsync();
            }
            catch (ServiceAuthenticationException)
            {
                await LoginExpiredAsync();

                return;
            }
            catch (Exception ex)
            {
                // Unexpected failures are logged with the user id attached and shown in a
                // snackbar, but initialization still completes through the base call.
                Crashes.TrackException(ex, new { Settings.UserId });

                _snackbarHelper.Show("There was a problem loading, please try again.");
            }

            await base.InitializeAsync(navigationData);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The handler is async void so it can await inside an event handler, which cannot return a
        /// Task.
        /// </summary>
        private async void TrackedItemsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Location))
            {
                await RefreshTrackedItemsAsync();
            }
            else if (e.PropertyName == nameof(InitialLoad))
            {
                OnPropertyChanged(nameof(FinishedInitialLoad));
            }
        }

        private void TransectService_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // FinishedInitialLoad depends on both InitialLoad and the service's
            // QuestionnairesInitialLoadComplete, so a change in either source re-raises it.
            if (e.PropertyName == nameof(_transectService.QuestionnairesInitialLoadComplete))
            {
                OnPropertyChanged(nameof(FinishedInitialLoad));
            }
        }

        private async void Questionnaires_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            await RefreshTrackedItemsAsync();
        }

        #endregion

        #region Settable Properties

        public Location Location
        {
            get => _location;
            set => SetProperty(ref _location, value, nameof(Location));
        }

        public List<TrackedItem> TrackedItems
        {
            get => _trackedItems;
            set => SetProperty(ref _trackedItems, value, nameof(TrackedItems));
        }

        public string Feedback
        {
            get => _feedback;
            set => SetProperty(ref _feedback, value, nameof(Feedback));
        }

        public bool FinishedInitialLoad => !InitialLoad && _transectService.QuestionnairesInitialLoadComplete;

        #endregion

        #region Commands

        /// <summary>
        /// Commands are created once and cached so ChangeCanExecuteIsBusy refreshes the same
        /// instances the view is bound to. CanExecuteIsBusy gates them while busy.
        /// </summary>
        public ICommand RefreshTrackedItemsCommand => _refreshTrackedItemsCommand ?? (_refreshTrackedItemsCommand = new Command(async () => await RefreshTrackedItemsAsync(), CanExecuteIsBusy));

        private async Task RefreshTrackedItemsAsync()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            // Two early exits give distinct feedback: no questionnaires at all, or none that is a
            // downloaded tracked-item questionnaire.
            if (!_transectService.Questionnaires.Any())
            {
                Feedback = "You currently have no questionnaires.";

                IsBusy = false;

                return;
            }

            if (!_transectService.Questionnaires.Any(q => q.Type == QuestionnaireType.TrackedItem && q.Downloaded))
            {
                Feedback = "You currently have no downloaded questionnaires.";

                IsBusy = false;

                return;
            }

            var trackedItems = new List<TrackedItem>();

            try
            {
                // The loop filters on type only. Once at least one downloaded tracked-item
                // questionnaire exists, every tracked-item questionnaire is queried. If
                // questionnaires A and B return 2 and 3 items, TrackedItems becomes one list of 5
                // in questionnaire order.
                foreach (var questionnaire in _transectService.Questionnaires)
                {
                    if (questionnaire.Type != QuestionnaireType.TrackedItem)
                    {
                        continue;
                    }

                    var trackedItemsForQuestionnaire = await _trackedItemService.GetTrackedItemsAsync(questionnaire.Id, Location.Latitude, Location.Longitude);

                    trackedItems.AddRange(trackedItemsForQuestionnaire);
                }

                // Feedback and TrackedItems are replaced only when every request succeeded. On a
                // failure the previous list stays as it was.
                Feedback = string.Empty;

                TrackedItems = trackedItems;
            }
            catch (ServiceAuthenticationException)
            {
                await LoginExpiredAsync();

                return;
            }
            catch (Exception ex)
            {
                Crashes.TrackException(ex, new { Settings.UserId });

                _snackbarHelper.Show("There was a problem loading, please try again.");
            }

            IsBusy = false;
        }

        public ICommand TrackedItemSelectedCommand => _trackedItemSelectedCommand ?? (_trackedItemSelectedCommand = new Command<TrackedItem>(async (trackedItem) => await TrackedItemSelectedAsync(trackedItem), CanExecuteIsBusy));

        /// <summary>
        /// Fetches the saved answers for the item's Id and IterationId and hands both to
        /// RestoreTrackedItemTransectAsync. It navigates to StartTrackedItemViewModel only when
        /// that returns true; after an exception the snackbar shows and the user stays here.
        /// </summary>
        public async Task TrackedItemSelectedAsync(TrackedItem trackedItem)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            var success = false;

            try
            {
                var trackedItemAnswers = await _trackedItemService.GetTrackedItemAnswersAsync(trackedItem.Id, trackedItem.IterationId);

                success = await _transectService.RestoreTrackedItemTransectAsync(trackedItem, trackedItemAnswers);
            }
            catch (ServiceAuthenticationException)
            {
                await LoginExpiredAsync();

                return;
            }
            catch (Exception ex)
            {
                Crashes.TrackException(ex, new { Settings.UserId });

                _snackbarHelper.Show("There was a problem starting the questionnaire.");
            }

            if (success)
            {
                await NavigationService.NavigateToAsync<StartTrackedItemViewModel>();
            }

            IsBusy = false;
        }

        public ICommand NavigateToSettingsCommand => _navigateToSettingsCommand ?? (_navigateToSettingsCommand = new Command(async () => await NavigateToSettingsAsync(), CanExecuteIsBusy));

        private async Task NavigateToSettingsAsync()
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
        /// Re-reads CanExecute on each cached command. The casts hold because each property stores
        /// a Command or a Command&lt;TrackedItem&gt;, which derives from Command.
        /// </summary>
        protected override void ChangeCanExecuteIsBusy()
        {
            ((Command)RefreshTrackedItemsCommand).ChangeCanExecute();
            ((Command)TrackedItemSelectedCommand).ChangeCanExecute();
            ((Command)NavigateToSettingsCommand).ChangeCanExecute();
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Removes the message subscriptions and event handlers that InitializeAsync added, then
        /// lets the base class finish its own cleanup.
        /// </summary>
        public override void Cleanup()
        {
            _messagingCenter.Unsubscribe<ITransectService>(this, "QuestionnaireDownloaded");
            _messagingCenter.Unsubscribe<ITransectService>(this, "TrackedItemSubmitted");

            _transectService.PropertyChanged -= TransectService_PropertyChanged;
            _transectService.Questionnaires.CollectionChanged -= Questionnaires_CollectionChanged;

            base.Cleanup();
        }

        #endregion
    }
}
