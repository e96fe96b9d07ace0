/*
 * Loads the signed-in user's email for the settings screen and offers logout. InitializeAsync
 * requests the email from the verify-email endpoint using the stored user id and access token,
 * showing a fixed error text when there is no user id, the reply is empty or the request fails. An
 * authentication failure sends the user to the expired-login flow instead. Logout navigates to the
 * login screen only when the identity service reports success.
 */
using ZenneVio.Core.Helpers;
using ZenneVio.Exceptions;
using ZenneVio.Helpers;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.Services.RequestProvider;
using ZenneVio.ViewModels;
using ZenneVio.ViewModels.Base;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
    public class SettingsViewModel : ViewModelBase
    {
        private readonly IIdentityService _identityService;
        private readonly IRequestProvider _requestProvider;

        private string _email;

        public SettingsViewModel(
            INavigationService navigationService,
            IIdentityService identityService,
            IRequestProvider requestProvider,
            ISnackbarHelper snackbarHelper)
          : base(navigationService, identityService, snackbarHelper)
        {
            _identityService = identityService;
            _requestProvider = requestProvider;
        }

        #region Public Methods

        public override async Task InitializeAsync(object navigationData)
        {
            // An empty user id means there is nothing to look up, so no request is made.
            if (Settings.UserId == Guid.Empty)
            {
                Email = "There was a problem retrieving your email.";
            }
            else
            {
                var uri = GlobalSetting.Instance.GetVerifyEmailEndpoint(Settings.UserId);

                try
                {
                    var email = await _requestProvider.GetAsync<string>(uri, Settings.AuthAccessToken);

                    // A null or empty reply is shown as the same error text as a failed request.
                    if (string.IsNullOrEmpty(email))
                    {
                        Email = "There was a problem retrieving your email.";
                    }
                    else
                    {
                        Email = email;
                    }
                }
                catch (ServiceAuthenticationException)
                {
                    // Returning here skips the base initialisation, unlike the other branches.
                    await LoginExpiredAsync();
                    return;
                }
                catch (Exception ex)
                {
                    Email = "There was a problem retrieving your email.";
                    Crashes.TrackException(ex, new { Settings.UserId });
                }
            }

            await base.InitializeAsync(navigationData);
        }

        #endregion

        #region Public Properties

        public string Email { get => _email; set => SetProperty(ref _email, value); }

        /// <summary>
        /// Each read of the property creates a new Command instance.
        /// </summary>
        public Command LogoutCommand => new Command(async () => await Logout());

        #endregion

        #region Private Methods

        private async Task Logout()
        {
            // Navigation to LoginViewModel happens only when Logout returns true; otherwise the
            // user stays on this screen.
            if (_identityService.Logout())
                await NavigationService.NavigateToAsync<LoginViewModel>();
        }

        #endregion
    }
}
