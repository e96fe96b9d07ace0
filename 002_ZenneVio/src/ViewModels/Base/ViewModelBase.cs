/*
 * Base for the app's view models, holding the navigation and snackbar services, the busy and
 * initial-load flags, and login expiry handling. InitialLoad starts true and InitializeAsync sets
 * it false, so overrides call the base after their own loading. Every IsBusy change is caught by
 * the view model's own PropertyChanged handler. That handler routes it to ChangeCanExecuteIsBusy,
 * which subclasses override to refresh command availability.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Helpers;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using Xamarin.Forms;
using ZenneVio.ViewModels.Base;

namespace ZenneVio.ViewModels.Base
{
    public abstract class ViewModelBase : ExtendedBindableObject, IViewModelParentBase
    {
        public INavigationService NavigationService { get; }
        public ISnackbarHelper SnackbarHelper { get; }

        private readonly IIdentityService _identityService;
        private bool _initialLoad;
        private bool _isBusy;

        public bool InitialLoad
        {
            get => _initialLoad;
            set => SetProperty(ref _initialLoad, value);
        }
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        protected ViewModelBase(
            INavigationService navigationService,
            IIdentityService identityService,
            ISnackbarHelper snackbarHelper)
        {
            NavigationService = navigationService;
            SnackbarHelper = snackbarHelper;
            _identityService = identityService;

            InitialLoad = true;
            PropertyChanged += ViewModelBase_PropertyChanged;
        }

        public virtual Task InitializeAsync(object navigationData)
        {
            InitialLoad = false;
            return Task.CompletedTask;
        }

        protected virtual void ChangeCanExecuteIsBusy() {}
        public bool CanExecuteIsBusy() => CanExecuteIsBusy<object>(null);
        /// <summary>
        /// The parameter is ignored, so this generic form fits a typed command's can-execute
        /// callback.
        /// </summary>
        public bool CanExecuteIsBusy<T>(T param = default(T)) => !IsBusy;
        private void ViewModelBase_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsBusy))
            {
                ChangeCanExecuteIsBusy();
            }
        }

        public async Task LoginExpiredAsync()
        {
            // The login page and the message appear only when Logout returns true; otherwise
            // nothing is shown.
            if (_identityService.Logout())
            {
                await NavigationService.NavigateToAsync<LoginViewModel>(null);
                SnackbarHelper.Show("Login expired, please log back in.");
            }
        }


        public virtual void Cleanup()
        {
        }
    }
}
