/*
 * Drives the sign-in screen. It validates the username, the password and, once revealed, the
 * server address field, then either logs in and opens the main view or requests a password-reset
 * email. Both async commands share an IsBusy guard. Before either one calls the identity service,
 * a changed visible server address is saved and the locally stored questionnaires are deleted. The
 * server field appears after repeated taps on a hidden command, and the reveal is recorded in
 * settings. Failures are reported as tracked exceptions and shown to the user as snackbar
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Core.Validations;
using ZenneVio.Core.ViewModels;
using ZenneVio.Helpers;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.LocationService;
using ZenneVio.Services.Navigation;
using ZenneVio.Validations;
using ZenneVio.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZenneVio.ViewModels
{
    public class LoginViewModel : ViewModelBase
    {

        private readonly ILocationService _locationService;
        private readonly IIdentityService _identityService;
        private readonly ISnackbarHelper _snackbarHelper;
        private readonly ITransectService _transectService;

        #region Fields

        private ValidatableObject<string> _email;
        private ValidatableObject<string> _password;
        private ValidatableObject<string> _serverEndpoint;
        private bool _serverEndpointVisible;
        private bool _isValid;
        private string _errorMessage;
        /// <summary>
        /// Counts taps on the hidden reveal command. The server field appears only once this count
        /// has reached ten.
        /// </summary>
        private int _showServerClicks;

        private ICommand _loginCommand;
        private ICommand _forgottenPasswordCommand;
        private ICommand _showServerEndpointCommand;

        #endregion

        #region Constructor

        public LoginViewModel(INavigationService navigationService,
            ILocationService locationService,
            IIdentityService identityService,
            ISnackbarHelper snackbarHelper,
            ITransectService transectService)
            : base(navigationService, identityService, snackbarHelper)
        {
            this._snackbarHelper = snackbarHelper;
            this._locationService = locationService;
            this._identityService = identityService;
            this._transectService = transectService;

            // The three fields must exist before AddValidations attaches one not-empty rule to
            // each.
            this._email = new ValidatableObject<string>();
            this._password = new ValidatableObject<string>();
            this._serverEndpoint = new ValidatableObject<string>();
            AddValidations();

            this._showServerClicks = 0;
            if (Settings.ShowServerEndpoint)
            {
                ShowServerEndpoint();
            }
        }


        public override async Task InitializeAsync(object navigationData)
        {
            // Any non-empty string passed on navigation triggers the expired-login message. Null,
            // an empty string or any other data shows nothing.
            if (navigationData is string && !string.IsNullOrEmpty(navigationData as string))
            {
                _snackbarHelper.Show("Login expired, please log back in.", 3000);
            }

            await base.InitializeAsync(navigationData);
        }
        #endregion

        #region Properties

        public ValidatableObject<string> Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public ValidatableObject<string> Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        public ValidatableObject<string> ServerEndpoint
        {
            get => _serverEndpoint;
            set => SetProperty(ref _serverEndpoint, value);
        }

        public bool ServerEndpointVisible
        {
            get => _serverEndpointVisible;
            set => SetProperty(ref _serverEndpointVisible, value);
        }

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetProperty(ref _errorMessage, value);
        }

        /// <summary>
        /// Commands are built once and cached, so ChangeCanExecuteIsBusy refreshes the same
        /// instances the view holds. All three are disabled while busy.
        /// </summary>
        public ICommand LoginCommand => _loginCommand ??
                                        (_loginCommand = new Command(async () => await LoginAsync(), CanExecuteIsBusy));

        public ICommand ForgottenPasswordCommand =>
            _forgottenPasswordCommand ?? (_forgottenPasswordCommand =
                new Command(async () => await ForgottenPasswordAsync(), CanExecuteIsBusy));

        public ICommand ShowServerEndpointCommand =>
            _showServerEndpointCommand ??
            (_showServerEndpointCommand = new Command(ShowServerEndpoint, CanExecuteIsBusy));

        #endregion

        #region Methods

        private async Task LoginAsync()
        {
            // Stops a second run that starts before the command's disabled state takes effect.
            // IsBusy must be cleared on every exit path below.
            if (IsBusy) return;
            IsBusy = true;

            // When validation fails, the method just clears IsBusy at the end. The messages stay
            // on the individual fields rather than in a snackbar.
            IsValid = Validate();

            if (IsValid)
            {
                var success = false;
                try
                {
                    
                    //Update the server endpoint if it has been updated
                    await UpdateServerEndpoint();

                    // Runs after the endpoint update, so the login uses the newly entered address.
                    success = await _identityService.LoginAsync(Email.Value, Password.Value);
                    
                }
                catch (Exception ex)
                {
                    // Any failure, including one from the endpoint update, is reported with the
                    // username, the entered server and the network state, and then the session is
                    // logged out. Success stays false, so the error message below is shown.
                    Crashes.TrackException(ex, new Dictionary<string, string>
                    {
                        {"Email", Email.Value },
                        {"ServerEndpoint", ServerEndpoint.Value },
                        {"Connectivity", Connectivity.NetworkAccess.ToString()}
                    });

                    _identityService.Logout();
                }

                // IsBusy is cleared here because this early return skips the reset at the end of
                // the method.
                if (!success)
                {
                    _snackbarHelper.Show("There was a problem logging in, please try again.", 3000);
                    IsBusy = false;
                    return;
                }

                // Navigate to the MainView
                await NavigationService.NavigateToAsync<MainViewModel>();
            }

            IsBusy = false;
        }

        private async Task ForgottenPasswordAsync()
        {
            if (IsBusy) return;
            IsBusy = true;

            // A reset does not use the password, so any error left on it from a failed login is
            // cleared instead of checked.
            Password.ResetIsValid();

            var isValid = Email.Validate();
            // The server field is checked only while it is shown. When hidden, it counts as valid.
            var isEndpointValid = ServerEndpointVisible ? _serverEndpoint.Validate() : true;

            if (isValid && isEndpointValid)
            {
                var success = false;

                try
                {
                    //Update the server endpoint if it has been updated
                    await UpdateServerEndpoint();

                    success = await _identityService.ResetPasswordAsync(Email.Value);
                }
                catch (Exception ex)
                {
                    // The exception is reported but not rethrown. Success stays false, so the
                    // generic problem message is shown.
                    Crashes.TrackException(ex, new {Settings.UserId});
                }

                // show response
                if (success)
                {
                    _snackbarHelper.Show("Email reset instructions sent. Please check your email.", 3000);
                }
                else
                {
                    _snackbarHelper.Show("There was a problem, please try again.", 3000);
                }
            }

            IsBusy = false;
        }

        private void ShowServerEndpoint()
        {
            // The tenth tap, and every later one, fills the field from the saved endpoint and
            // shows it; once revealed, the field is shown from the start.
            if (++_showServerClicks < 10 && !Settings.ShowServerEndpoint)
            {
                return;
            }

            ServerEndpoint.Value = Settings.ServerEndpoint;
            ServerEndpointVisible = true;
            Settings.ShowServerEndpoint = true;
        }

        private bool Validate()
        {
            // Each field is validated in its own statement rather than in a chained &&. This way
            // every field gets checked and shows its own message even when an earlier one fails.
            var isEmailValid = _email.Validate();
            var isPasswordValid = _password.Validate();
            var isEndpointValid = ServerEndpointVisible ? _serverEndpoint.Validate() : true;

            return isEmailValid && isPasswordValid && isEndpointValid;
        }

        private void AddValidations()
        {
            _email.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "A username is required." });
            _password.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "A password is required." });
            _serverEndpoint.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "Server endpoint is required." });
        }

        private async Task UpdateServerEndpoint()
        {
            // Nothing changes while the field is hidden or still holds the saved address, so
            // stored questionnaires are kept in those cases.
            if (!ServerEndpointVisible || Settings.ServerEndpoint == ServerEndpoint.Value)
                return;

            // Both the Settings value and the shared GlobalSetting instance take the new address
            // before the questionnaires are deleted.
            Settings.ServerEndpoint = ServerEndpoint.Value;
            GlobalSetting.Instance.BaseEndpoint = ServerEndpoint.Value;

            // Delete questionnaires from local db for new server
            await _transectService.DeleteQuestionnairesAsync();
        }

        /// <summary>
        /// Re-queries CanExecuteIsBusy on all three commands so their enabled state follows the
        /// current IsBusy value.
        /// </summary>
        protected override void ChangeCanExecuteIsBusy()
        {
            ((Command)LoginCommand).ChangeCanExecute();
            ((Command)ForgottenPasswordCommand).ChangeCanExecute();
            ((Command)ShowServerEndpointCommand).ChangeCanExecute();
        }

        #endregion
    }
}
