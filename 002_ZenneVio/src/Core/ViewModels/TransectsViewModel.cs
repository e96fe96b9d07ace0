/*
 * Backs the list of saved transects. On initialization it starts the submitted-transect service's
 * setup without waiting for it, then awaits the transect service's load. Cached commands refresh
 * the list, reopen a transect on the start page matching its questionnaire type, delete one after
 * a confirmation dialog, and send every complete transect in turn. Each of these is guarded by
 * IsBusy, so only one runs at a time. Refreshing is true for the duration of the refresh and load
 * calls, for binding.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Core.Services.TransectSubmittedService;
using ZenneVio.Exceptions;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
    public class TransectsViewModel : ViewModelBase
    {
        #region Services and Helpers

        private readonly IIdentityService _identityService;
        private readonly ISnackbarHelper _snackbarHelper;
        private readonly ITransectService _transectService;
        private readonly ITransectSubmittedService _transectSubmittedService;

        #endregion

        #region Instance Variables

        private bool _refreshing;
        private ICommand _refreshCommand;
        private ICommand _editTransectCommand;
        private ICommand _deleteTransectCommand;
        private ICommand _sendAllCompleteTransectsCommand;

        #endregion

        #region Constructor

        public TransectsViewModel(IIdentityService identityService,
                                  INavigationService navigationService,
                                  ISnackbarHelper snackbarHelper,
                                  ITransectService transectService,
                                  ITransectSubmittedService transectSubmittedService)
            : base(navigationService, identityService, snackbarHelper)
        {
            _identityService = identityService;
            _snackbarHelper = snackbarHelper;
            _transectService = transectService;
            _transectSubmittedService = transectSubmittedService;
        }

        #endregion

        #region InitializeAsync

        public override async Task InitializeAsync(object navigationData)
        {
            // Execute does not wait for the async lambda, so SetupAsync carries on alongside
            // EnsureTransectsLoadedAsync rather than finishing before it.
            RefreshTransectsSubmittedCommand.Execute(null);

            await EnsureTransectsLoadedAsync();

            await base.InitializeAsync(navigationData);
        }

        #endregion

        #region Settable Properties

        public ITransectService TransectService => _transectService;

        public ITransectSubmittedService TransectSubmittedService => _transectSubmittedService;

        public bool TransectSubmittedCountEnabled => Settings.TransectSubmittedCountEnabled;

        public bool Refreshing
        {
            get => _refreshing;
            set => SetProperty(ref _refreshing, value, nameof(Refreshing));
        }

        #endregion

        #region Commands

        public ICommand RefreshCommand => _refreshCommand ?? (_refreshCommand = new Command(async () => await RefreshAsync(), CanExecuteIsBusy));

        private async Task RefreshAsync()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            // IsBusy blocks other commands, while Refreshing reports progress to bindings; both
            // are set around the service call.
            Refreshing = true;

            await _transectService.RefreshTransectsAsync();

            Refreshing = false;

            IsBusy = false;
        }

        public ICommand EditTransectCommand => _editTransectCommand ?? (_editTransectCommand = new Command<Transect>(async (transect) => await EditTransectAsync(transect), CanExecuteIsBusy));

        private async Task EditTransectAsync(Transect transect)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            // A false restore result leaves the user on this page. Otherwise TrackedItem
            // questionnaires go to StartTrackedItemViewModel and all other types go to
            // StartTransectViewModel.
            var transectRestored = await _transectService.RestoreInProgressTransectAsync(transect);

            if (!transectRestored)
            {
                IsBusy = false;

                return;
            }

            if (transect.QuestionnaireType == QuestionnaireType.TrackedItem)
            {
                await NavigationService.NavigateToAsync<StartTrackedItemViewModel>();
            }
            else
            {
                await NavigationService.NavigateToAsync<StartTransectViewModel>();
            }

            IsBusy = false;
        }

        public ICommand DeleteTransectCommand => _deleteTransectCommand ?? (_deleteTransectCommand = new Command<Transect>(async (transect) => await DeleteTransectAsync(transect), CanExecuteIsBusy));

        private async Task DeleteTransectAsync(Transect transect)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            // Cancel makes DisplayAlert return false. IsBusy is already set, so no other guarded
            // command can start while the dialog is open.
            if (!await Application.Current.MainPage.DisplayAlert("Delete in progress survey", "Are you sure?", "OK", "Cancel"))
            {
                IsBusy = false;

                return;
            }

            // Only the transect's Id is passed, and a false result shows a retry message.
            var transectDeleted = await _transectService.DeleteTransectAsync(transect.Id);

            if (!transectDeleted)
            {
                _snackbarHelper.Show("There was a problem, please try again.");
            }

            IsBusy = false;
        }

        public ICommand SendAllCompleteTransectsCommand => _sendAllCompleteTransectsCommand ?? (_sendAllCompleteTransectsCommand = new Command(async () => await SendAllCompleteTransectsAsync(), CanExecuteIsBusy));

        private async Task SendAllCompleteTransectsAsync()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            var success = true;

            // ToList snapshots the complete transects, so the loop walks a fixed list even if the
            // service's collection changes during the awaited sends.
            var completeTransects = TransectService.Transects.Where(t => t.Complete).ToList();

            if (!completeTransects.Any())
            {
                _snackbarHelper.Show("You have no complete surveys to send.");

                IsBusy = false;

                return;
            }

            // A failure on one transect, either a false result or a non-authentication exception,
            // marks the run unsuccessful, but the remaining transects are still sent. With five
            // complete and one failing, four are sent and the problem message shows. An expired
            // login stops the loop and returns at once.
            foreach (var transect in completeTransects)
            {
                try
                {
                    var transectSent = await _transectService.SendTransectNowAsync(transect.Id);

                    if (!transectSent)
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

        /// <summary>
        /// These two commands are rebuilt on each read and have no busy guard, unlike the cached
        /// commands above.
        /// </summary>
        public Command RefreshTransectsSubmittedCommand => new Command(async () => await _transectSubmittedService.SetupAsync());

        public Command NavigateToSettingsCommand => new Command(async () => await NavigateToSettingsAsync());

        private async Task NavigateToSettingsAsync()
        {
            await NavigationService.NavigateToAsync<SettingsViewModel>();
        }

        #endregion

        #region Class Helper Methods

        /// <summary>
        /// Follows the same pattern as RefreshAsync but calls EnsureTransectsLoadedAsync. If
        /// another command is already busy, the load is skipped entirely.
        /// </summary>
        private async Task EnsureTransectsLoadedAsync()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            Refreshing = true;

            await _transectService.EnsureTransectsLoadedAsync();

            Refreshing = false;

            IsBusy = false;
        }

        /// <summary>
        /// Re-reads CanExecute on the edit, delete and send commands.
        /// </summary>
        protected override void ChangeCanExecuteIsBusy()
        {
            ((Command)EditTransectCommand).ChangeCanExecute();
            ((Command)DeleteTransectCommand).ChangeCanExecute();
            ((Command)SendAllCompleteTransectsCommand).ChangeCanExecute();
        }

        #endregion
    }
}
