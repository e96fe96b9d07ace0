/*
 * Holds the image bytes passed in by navigation so the page can show them.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Helpers;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;

namespace ZenneVio.Core.ViewModels
{
    public class ViewImageViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing store for Image, written only through SetProperty.
        /// </summary>
        byte[] _image;        

        public ViewImageViewModel(INavigationService navigationService, IIdentityService identityService, ISnackbarHelper snackbarHelper)
            : base(navigationService, identityService, snackbarHelper)
        {
            
        }

        public override async Task InitializeAsync(object navigationData)
        {
            // Navigation data must be a byte array or null; any other type throws
            // InvalidCastException, and null leaves no image.
            Image = (byte[])navigationData;
            await base.InitializeAsync(navigationData);
        }

        public byte[] Image
        {
            get { return _image; }
            set
            {
                SetProperty(ref _image, value);
            }
        }           
    }
}
