/*
 * Handles sign-in, sign-out and password-reset requests. LoginAsync Base64-encodes the credentials
 * and posts them to GlobalSetting's login URL. When a token comes back, it stores the token, user
 * id and welcome messages in Settings, then passes the server settings to the settings service.
 * Logout clears Settings and branding under a lock, and ResetPasswordAsync returns the server's
 * boolean answer.
 */
using ZenneVio.Core.Exceptions;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Services.BrandingService;
using ZenneVio.Core.Services.SettingsService;
using ZenneVio.Exceptions;
using ZenneVio.Helpers;
using ZenneVio.Models.User;
using ZenneVio.Services.RequestProvider;
using System;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace ZenneVio.Services.IdentifyService
{
    public class IdentityService : IIdentityService
    {
        private readonly IRequestProvider _requestProvider;
        private readonly ISettingsService _settingsService;
        private readonly IBrandingService _brandingService;
        /// <summary>
        /// Lock object for Logout, so each caller's token check and reset run as one step.
        /// </summary>
        private readonly object loggoutLock = new object();

        public IdentityService(IRequestProvider requestProvider, ISettingsService settingsService, IBrandingService brandingService)
        {
            _requestProvider = requestProvider;
            _settingsService = settingsService;
            _brandingService = brandingService;
        }

        public async Task<bool> LoginAsync(string email, string password)
        {
            // Empty or null credentials return false without any request.
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
                return false;

            // Base64 of the UTF-8 bytes, e.g. "ab" becomes "YWI=".
            var base64email = EncodeBase64(email);
            var base64password = EncodeBase64(password);

            var authRequest = new { email = base64email, password = base64password };
            AuthorizationResponse response = await _requestProvider.PostAsync<AuthorizationResponse>(GlobalSetting.Instance.LoginEndpoint, authRequest);
            // A null response and a missing token both count as failure; the exception is recorded
            // with email, endpoint and server message but not thrown.
            if (string.IsNullOrEmpty(response?.Token))
            {
                Crashes.TrackException(new FailedLoginException(), new { email, endpoint = GlobalSetting.Instance.LoginEndpoint, responseMessage = response?.Message });
                return false;
            }

            // The token and user id are stored before ParseAsync runs, so if parsing throws they
            // stay saved and the exception propagates to the caller.
            Settings.AuthAccessToken = response.Token;
            Settings.UserId = response.UserId;
            // Null welcome messages are stored as empty strings.
            Settings.ParentWelcomeMessage = response.ParentWelcomeMessage ?? string.Empty;
            Settings.ChildWelcomeMessage = response.ChildWelcomeMessage ?? string.Empty;
            await _settingsService.ParseAsync(response.Settings);
            return true;
        }

        public bool Logout()
        {
            lock (loggoutLock)
            {
                // With no stored token nothing is cleared and the result is false.
                if (string.IsNullOrEmpty(Settings.AuthAccessToken))
                    return false;

                Settings.Reset();
                _brandingService.DeleteBranding();

                return true;
            }
        }

        public async Task<bool> ResetPasswordAsync(string email)
        {
            if (string.IsNullOrEmpty(email))
                return false;

            // The email is placed in the URL by GlobalSetting; the result is the server's boolean
            // reply as deserialized by the request provider.
            var responseObj = await _requestProvider.GetAsync<bool>(GlobalSetting.Instance.GetRequestPasswordResetEndpoint(email));
            return responseObj;
        }

        private string EncodeBase64(string input)
        {
            var stringBytes = Encoding.UTF8.GetBytes(input);
            var base64 = Convert.ToBase64String(stringBytes); 
            return base64;
        }
    }
}
