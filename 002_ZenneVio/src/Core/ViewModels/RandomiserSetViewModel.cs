/*
 * Shows the entries of one randomiser set on a map and lets the user view details for a tapped
 * group of entries, navigate to an entry by GPS, download an entry's questionnaire, and start or
 * resume the entry's transect. InitializeAsync takes the set's Guid, subscribes to transect
 * messages, gets the device location, loads the open entries and filters them to the last reported
 * map region. Each entry is wrapped in a RandomiserSetEntryMapItem whose three flags tell the view
 * which action to offer. After any change, the selection is rebuilt from RandomiserSetEntries and
 * the visible list is re-filtered. Cleanup removes the subscriptions.
 */
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Models.Randomiser;
using ZenneVio.Core.Services.GpsNavigation;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Exceptions;
using ZenneVio.Helpers;
using ZenneVio.Models.Questionnaires;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.LocationService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Location = ZenneVio.Core.Models.Questionnaires.Location;

namespace ZenneVio.Core.ViewModels
{
    public class RandomiserSetViewModel : ViewModelBase
    {
        private readonly IRandomiserRepository _randomiserRepository;
        private readonly ITransectService _transectService;
        private readonly IGpsNavigationService _gpsNavigationService;
        private readonly IMessagingCenter _messagingCenter;
        private readonly ILocationService _locationService;
        private readonly ISnackbarHelper _snackbarHelper;

        /// <summary>
        /// Last non-null region reported by the map, kept so the visible list can be re-filtered
        /// whenever the entries or their flags change.
        /// </summary>
        private VisibleRegion _visibleRegion;
        private Location _location = Location.Default;
        private List<RandomiserSetEntryMapItem> _randomiserSetEntries = new List<RandomiserSetEntryMapItem>();
        private List<RandomiserSetEntryMapItem> _visibleRandomiserSetEntries = new List<RandomiserSetEntryMapItem>();
        private List<RandomiserSetEntryMapItem> _selectedRandomiserSetEntries;

        public RandomiserSetViewModel(
            IGpsNavigationService gpsNavigationService, IIdentityService identityService, ILocationService locationService,
            IMessagingCenter messagingCenter, INavigationService navigationService, IRandomiserRepository randomiserRepository,
            ISnackbarHelper snackbarHelper, ITransectService transectService)
            : base(navigationService, identityService, snackbarHelper)
        {
            _gpsNavigationService = gpsNavigationService;
            _messagingCenter = messagingCenter;
            _locationService = locationService;

            _randomiserRepository = randomiserRepository;
            _snackbarHelper = snackbarHelper;
            _transectService = transectService;
        }

        #region Public Properties

        /// <summary>
        /// Map pin for one entry: the constructor copies the entry's id, count and position and
        /// derives the initial action from whether the questionnaire is downloaded and whether a
        /// transect already exists. After the constructor, Started or Downloaded, exactly one of
        /// ShouldDownload, ShouldStart and ShouldContinue is true.
        /// </summary>
        public class RandomiserSetEntryMapItem : ExtendedBindableObject, ILocationMapItem
        {
            private bool _shouldDownload;
            private bool _shouldStart;
            private bool _shouldContinue;

            public RandomiserSetEntryMapItem(RandomiserSetEntry entry, Questionnaire questionnaire, Transect transect)
            {
                Id = entry.Id;
                Count = entry.Count;
                Latitude = entry.Latitude;
                Longitude = entry.Longitude;
                Location = entry.Location;
                QuestionnaireId = questionnaire.Id;
                TransectId = transect?.Id;

                Downloaded(questionnaire.Downloaded);
            }

            public Guid Id { get; }

            public int Count { get; }

            public double Latitude { get; }

            public double Longitude { get; }

            public string Location { get; }

            public Guid QuestionnaireId { get; }

            /// <summary>
            /// Null until a transect exists for the entry; set either from an existing transect at
            /// construction or by Started.
            /// </summary>
            public Guid? TransectId { get; private set; }

            public bool ShouldDownload
            {
                get => _shouldDownload;
                private set
                {
                    SetProperty(ref _shouldDownload, value);
                }
            }

            public bool ShouldStart
            {
                get => _shouldStart;
                private set
                {
                    SetProperty(ref _shouldStart, value);
                }
            }

            public bool ShouldContinue
            {
                get => _shouldContinue;
                private set
                {
                    SetProperty(ref _shouldContinue, value);
                }
            }

            /// <summary>
            /// Called when a transect has been created for this entry, so the pin switches from
            /// offering start or download to offering continue.
            /// </summary>
            public void Started(Guid transectId)
            {
                TransectId = transectId;
                ShouldContinue = true;
                ShouldStart = false;
                ShouldDownload = false;
            }

            public void Downloaded()
            {
                Downloaded(true);
            }

            /// <summary>
            /// A missing questionnaire always wins: with downloaded false the pin offers download
            /// even if a transect id is set. Otherwise an existing transect id selects continue and
            /// no transect selects start.
            /// </summary>
            private void Downloaded(bool downloaded)
            {
                if (downloaded == false)
                {
                    ShouldStart = false;
                    ShouldContinue = false;
                    ShouldDownload = true;

                    return;
                }

                if (TransectId.HasValue)
                {
                    ShouldContinue = true;
                    ShouldStart = false;
                }
                else
                {
                    ShouldStart = true;
                    ShouldContinue = false;
                }

                ShouldDownload = false;
            }
        }

        public Location Location { get => _location; set => SetProperty(ref _location, value); }

        public List<RandomiserSetEntryMapItem> RandomiserSetEntries { get => _randomiserSetEntries; set => SetProperty(ref _randomiserSetEntries, value); }

        public List<RandomiserSetEntryMapItem> VisibleRandomiserSetEntries { get => _visibleRandomiserSetEntries; set => SetProperty(ref _visibleRandomiserSetEntries, value); }

        public List<RandomiserSetEntryMapItem> SelectedRandomiserSetEntries
        {
            get => _selectedRandomiserSetEntries;
            set { SetProperty(ref _selectedRandomiserSetEntries, value); }
        }

        #region Commands

        private ICommand _visibleRegionChangedCommand;

        public ICommand VisibleRegionChangedCommand =>
            _visibleRegionChangedCommand ?? new Command<VisibleRegion>(SetVisibleRandomiserSetEntries);

        /// <summary>
        /// Bounds are inclusive on both ends: with a latitude range of 51.0 to 52.0, an entry at
        /// exactly 52.0 is visible. A null region leaves both the visible list and the stored
        /// region unchanged.
        /// </summary>
        private void SetVisibleRandomiserSetEntries(VisibleRegion visibleRegion)
        {
            if (visibleRegion == null)
                return;

            VisibleRandomiserSetEntries = RandomiserSetEntries.Where(entry =>
                entry.Latitude >= visibleRegion.Min.Latitude && entry.Latitude <= visibleRegion.Max.Latitude &&
                entry.Longitude >= visibleRegion.Min.Longitude && entry.Longitude <= visibleRegion.Max.Longitude)
                .ToList();

            _visibleRegion = visibleRegion;
        }

        private ICommand _viewRandomiserSetEntryDetailsCommand;

        public ICommand ViewRandomiserSetEntryDetailsCommand =>
            _viewRandomiserSetEntryDetailsCommand ?? (_viewRandomiserSetEntryDetailsCommand = new Command<List<ILocationMapItem>>((entries) =>
            {
                ViewRandomiserSetEntryDetails(entries);
            }, CanExecuteIsBusy));

        private void ViewRandomiserSetEntryDetails(List<ILocationMapItem> entries)
        {
            // Up to 50 items (Count below 51) become the selection, sorted by Location text
            // descending. A null list or 51 or more items clears the selection. Every item must be
            // a RandomiserSetEntryMapItem, or Cast throws.
            if (entries != null && entries.Count < 51)
                SelectedRandomiserSetEntries = entries.Cast<RandomiserSetEntryMapItem>().OrderByDescending(mi => mi.Location).ToList();
            else
                SelectedRandomiserSetEntries = null;
        }

        private ICommand _gpsNavigateCommand;

        public ICommand GpsNavigateCommand =>
            _gpsNavigateCommand ?? (_gpsNavigateCommand = new Command<RandomiserSetEntryMapItem>(async (entry) =>
            {
                await GpsNavigateAsync(entry);

            }, CanExecuteIsBusy));

        private async Task GpsNavigateAsync(RandomiserSetEntryMapItem entry)
        {
            // The IsBusy check also guards direct calls, in addition to CanExecuteIsBusy on the
            // command.
            if (IsBusy == true)
                return;

            IsBusy = true;

            try
            {
                // The fourth Location argument is an empty string; only position and the entry's
                // Location text are passed to the navigation service.
                var location = new Location(entry.Latitude, entry.Longitude, entry.Location, string.Empty);
                await _gpsNavigationService.StartNavigationAsync(location);
            }
            catch (Exception ex)
            {
                Crashes.TrackException(ex, new { Settings.UserId });
                SnackbarHelper.Show("There was a problem openning the map app, please try again.", 3000);
            }

            // Reached after both success and a caught failure, so the busy flag is always cleared
            // on this path.
            IsBusy = false;
        }

        private ICommand _downloadQuestionnaireCommand;
        public ICommand DownloadQuestionnaireCommand => _downloadQuestionnaireCommand ??
            (_downloadQuestionnaireCommand = new Command<RandomiserSetEntryMapItem>(async (entry) =>
            {
                await DownloadQuestionnaireAsync(entry);

            }, CanExecuteIsBusy));

        private async Task DownloadQuestionnaireAsync(RandomiserSetEntryMapItem entry)
        {
            if (IsBusy == true)
                return;

            IsBusy = true;

            var success = false;

            try
            {
                // First throws if the entry's questionnaire is no longer in the service list. That
                // exception is caught below and shows the failure snackbar.
                var questionnaire = _transectService.Questionnaires.First(q => q.Id == entry.QuestionnaireId);

                success = await _transectService.DownloadQuestionnaireAsync(questionnaire.SqliteId);

                if (success == true)
                {
                    // Several entries can share one questionnaire, so every entry with the same
                    // questionnaire id is switched from download to start or continue, not just
                    // the tapped one.
                    foreach (var e in RandomiserSetEntries)
                    {
                        if (e.QuestionnaireId == questionnaire.Id)
                            e.Downloaded();
                    }
                }
            }
            catch (ServiceAuthenticationException)
            {
                // On an authentication failure the method returns here, so neither the failure
                // snackbar nor the list refresh below runs.
                await LoginExpiredAsync();
                return;
            }
            catch (Exception ex)
            {
                Crashes.TrackException(ex, new { Settings.UserId });
                // ignore any errors as successs will be false
            }

            if (success == false)
                _snackbarHelper.Show("There was a problem downloading the questionnaire, please try again.", 3000);

            IsBusy = false;

            // Replaces the selection with the matching items from RandomiserSetEntries, in that
            // list's order. If nothing was selected, the result is an empty list rather than null.
            SelectedRandomiserSetEntries = RandomiserSetEntries.Where(e => SelectedRandomiserSetEntries?.Any(se => se.Id == e.Id) == true).ToList();
            SetVisibleRandomiserSetEntries(_visibleRegion);
        }

        private ICommand _startTransectCommand;

        public ICommand StartTransectCommand =>
            _startTransectCommand ?? (_startTransectCommand = new Command<RandomiserSetEntryMapItem>(async (entry) =>
            {
                await StartTransectAsync(entry);

            }, CanExecuteIsBusy));

        private async Task StartTransectAsync(RandomiserSetEntryMapItem entry)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            var questionnaire = _transectService.Questionnaires.First(q => q.Id == entry.QuestionnaireId);

            // An entry whose questionnaire is not downloaded cannot start; the method returns
            // quietly and the pin keeps offering download.
            if (questionnaire.Downloaded == false)
            {
                IsBusy = false;
                return;
            }

            // An existing transect linked to this entry is restored rather than creating a second
            // one for the same entry.
            var transect = _transectService.Transects.FirstOrDefault(t => t.RandomiserSetEntryId == entry.Id);

            if (transect == null)
            {
                var transectCreated = await _transectService.InitialiseNewInProgressTransectAsync(questionnaire.SqliteId, entry.Id, entry.Location);

                if (transectCreated == false)
                {
                    IsBusy = false;
                    return;
                }
            }
            else
            {
                var restored = await _transectService.RestoreInProgressTransectAsync(transect);

                if (restored == false)
                {
                    IsBusy = false;
                    return;
                }
            }

            // Navigation to StartTransectViewModel happens only after a transect was created or
            // restored successfully. The lists are refreshed after returning from the navigation
            // call.
            await NavigationService.NavigateToAsync<StartTransectViewModel>(null);
            IsBusy = false;

            SelectedRandomiserSetEntries = RandomiserSetEntries.Where(e => SelectedRandomiserSetEntries?.Any(se => se.Id == e.Id) == true).ToList();
            SetVisibleRandomiserSetEntries(_visibleRegion);
        }

        #endregion

        #endregion

        #region Public Methods

        public override async Task InitializeAsync(object navigationData)
        {
            // Any value that is not a Guid, not only null, is rejected with ArgumentNullException.
            if (!(navigationData is Guid randomiserSetid))
                throw new ArgumentNullException(nameof(navigationData));

            // Completion can be announced by either the repository or the transect service, so
            // both senders are subscribed to the same handler. Cleanup must remove all three
            // subscriptions.
            _messagingCenter.Subscribe<ITransectService, Guid>(this, "RandomiserSetEntryTransectCreated", RandomiserSetEntryStarted);
            _messagingCenter.Subscribe<IRandomiserRepository, Guid>(this, "RandomiserSetEntryTransectComplete", (sender, id) => RandomiserSetEntryTransectComplete(id));
            _messagingCenter.Subscribe<ITransectService, Guid>(this, "RandomiserSetEntryTransectComplete", (sender, id) => RandomiserSetEntryTransectComplete(id));

            Location = await _locationService.GetLocationAsync(false);

            // A failed location lookup only shows a message; loading continues with
            // Location.Default.
            if (Location == Location.Default)
                _snackbarHelper.Show("There was a problem finding your location.", 3000);

            await LoadRandomiserSetEntries(randomiserSetid);
            // The map may have reported its region before the entries were loaded.
            SetVisibleRandomiserSetEntries(_visibleRegion);

            await base.InitializeAsync(navigationData);
        }

        /// <summary>
        /// Only open work is kept: entries marked complete, entries whose questionnaire is not in
        /// the transect service list, and entries whose linked transect is complete are skipped. A
        /// missing set yields an empty list.
        /// </summary>
        private async Task LoadRandomiserSetEntries(Guid id)
        {
            var randomiserSet = await _randomiserRepository.GetRandomiserSetAsync(id);

            if (randomiserSet == null)
            {
                RandomiserSetEntries = new List<RandomiserSetEntryMapItem>();
                return;
            }

            var list = new List<RandomiserSetEntryMapItem>();

            foreach (var entry in randomiserSet.Items)
            {
                if (entry.Complete == true)
                    continue;

                var questionnaire = _transectService.Questionnaires.FirstOrDefault(q => q.Id == entry.QuestionnaireId);
                if (questionnaire == null)
                    continue;

                var transect = _transectService.Transects.FirstOrDefault(t => t.RandomiserSetEntryId == entry.Id);

                if (transect != null && transect.Complete == true)
                    continue;

                list.Add(new RandomiserSetEntryMapItem(entry, questionnaire, transect));
            }

            RandomiserSetEntries = list;
        }

        private void RandomiserSetEntryStarted(ITransectService sender, Guid randomiserSetEntryId)
        {
            // Messages for entries not in this set, or with no transect found yet, are ignored.
            var entry = RandomiserSetEntries.FirstOrDefault(e => e.Id == randomiserSetEntryId);
            if (entry == null)
                return;

            var transect = _transectService.Transects.FirstOrDefault(t => t.RandomiserSetEntryId == randomiserSetEntryId);
            if (transect == null)
                return;

            entry.Started(transect.Id);

            SelectedRandomiserSetEntries = RandomiserSetEntries.Where(e => SelectedRandomiserSetEntries?.Any(se => se.Id == e.Id) == true).ToList();
            SetVisibleRandomiserSetEntries(_visibleRegion);
        }

        private void RandomiserSetEntryTransectComplete(Guid Id)
        {
            var entry = RandomiserSetEntries.FirstOrDefault(e => e.Id == Id);
            if (entry == null)
                return;

            // Builds a new list without the completed entry rather than removing it in place, so
            // RandomiserSetEntries is assigned a new instance.
            RandomiserSetEntries = RandomiserSetEntries.Where(e => e != entry).ToList();

            var newSelectedEntries = RandomiserSetEntries.Where(e => SelectedRandomiserSetEntries?.Any(se => se.Id == e.Id) == true).ToList();

            // Unlike the other refresh paths, an empty selection becomes null here.
            SelectedRandomiserSetEntries = newSelectedEntries.Any() ? newSelectedEntries : null;

            SetVisibleRandomiserSetEntries(_visibleRegion);
        }

        /// <summary>
        /// Lets the four cached commands re-query CanExecuteIsBusy so their enabled state follows
        /// IsBusy.
        /// </summary>
        protected override void ChangeCanExecuteIsBusy()
        {
            ((Command)StartTransectCommand).ChangeCanExecute();
            ((Command)DownloadQuestionnaireCommand).ChangeCanExecute();
            ((Command)GpsNavigateCommand).ChangeCanExecute();

            ((Command)ViewRandomiserSetEntryDetailsCommand).ChangeCanExecute();
        }

        public override void Cleanup()
        {
            _messagingCenter.Unsubscribe<ITransectService, Guid>(this, "RandomiserSetEntryTransectCreated");
            _messagingCenter.Unsubscribe<ITransectService, Guid>(this, "RandomiserSetEntryTransectComplete");
            _messagingCenter.Unsubscribe<IRandomiserRepository, Guid>(this, "RandomiserSetEntryTransectComplete");

            base.Cleanup();
        }

        #endregion
    }
}
