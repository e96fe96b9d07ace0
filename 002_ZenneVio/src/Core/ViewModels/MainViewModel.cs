/*
 * Supplies the main page with the toolbar branding image and its file path, both loaded once from
 * the branding service at construction. It also listens for "ShowPdf" messages sent by any
 * ContentView and opens the PDF viewer modally with the URL the message carries. Cleanup removes
 * that subscription.
 */
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Services.BrandingService;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private readonly IBrandingService _brandingService;
        private readonly IMessagingCenter _messagingCenter;

        public MainViewModel(IBrandingService brandingService, IMessagingCenter messagingCenter, INavigationService navigationService, IIdentityService identityService, ISnackbarHelper snackbarHelper)
            : base(navigationService, identityService, snackbarHelper)
        {
            _brandingService = brandingService;
            _messagingCenter = messagingCenter;

            // Both branding values are read eagerly in the constructor, so later branding changes
            // are not picked up by this instance.
            ToolbarBranding = _brandingService.GetBranding(EBranding.Toolbar);
            ToolbarBrandingFilePath = _brandingService.GetBrandingFilePath(EBranding.Toolbar);

            // The subscription lasts from construction until Cleanup unsubscribes it.
            _messagingCenter.Subscribe<ContentView, string>(this, "ShowPdf", ShowPdf);
        }

        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);
        }


        private byte[] _toolbarBranding;
        public byte[] ToolbarBranding
        {
            get { return _toolbarBranding; }
            set { SetProperty(ref _toolbarBranding, value); }
        }

        private string _toolbarBrandingFilePath;
        public string ToolbarBrandingFilePath
        {
            get { return _toolbarBrandingFilePath; }
            set { SetProperty(ref _toolbarBrandingFilePath, value); }
        }

        /// <summary>
        /// async void because the messaging center callback must return void.
        /// </summary>
        private async void ShowPdf(ContentView source, string url)
        {
            await NavigationService.ShowModalAsync<PdfViewModel>(url);
        }

        public override void Cleanup()
        {
            // Without this, the messaging center would keep delivering ShowPdf to this view model
            // after it is discarded.
            _messagingCenter.Unsubscribe<ContentView, string>(this, "ShowPdf");
            base.Cleanup();
        }
    }
}
