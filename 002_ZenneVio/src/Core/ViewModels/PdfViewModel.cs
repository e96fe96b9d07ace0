/*
 * Holds the address of the document to show and a command that closes the screen. The address
 * arrives as navigation data during initialization and is exposed through a bindable property.
 * Closing removes the top modal page through the shared navigation service.
 */
using ZenneVio.Core.Helpers;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
    public class PdfViewModel : ViewModelBase
    {
        public PdfViewModel(
                INavigationService navigationService,
                IIdentityService identityService,
                ISnackbarHelper snackbarHelper)
            : base(navigationService,
                  identityService,
                  snackbarHelper)
        {    }

        #region binding properities
        private string _url;
        public string Url
        {
            get { return _url; }
            set { SetProperty(ref _url, value); }
        }
        #endregion

        #region commands
        private ICommand _closeCommand;
        /// <summary>
        /// Created on first read and cached in the field, so every binding gets the same command
        /// instance.
        /// </summary>
        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new Command(async () => await Close()));
        #endregion

        #region execution functions 
        private async Task Close()
        {
            // Dismisses by removing a modal, so this screen must have been shown modally.
            await NavigationService.RemoveModalAsync();
        }
        #endregion

        #region override commands
        public override Task InitializeAsync(object navigationData)
        {
            // Any other navigation data, including null, leaves Url unchanged. The base
            // initialization still runs either way.
            if (navigationData is string)
            {
               Url = navigationData as string;
            }

            return base.InitializeAsync(navigationData);
        }
        #endregion
    }
}
