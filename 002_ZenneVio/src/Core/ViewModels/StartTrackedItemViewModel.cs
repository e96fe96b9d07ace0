/*
 * Keeps every recorded iteration's location in step with the in-progress survey and opens the page
 * for editing an iteration's location. Initialization subscribes to the survey's property changes
 * and Cleanup removes that subscription, so each use must pair the two.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
    public class StartTrackedItemViewModel : StartTransectViewModel
    {              
        public StartTrackedItemViewModel(INavigationService navigationService, IIdentityService identityService, ITransectService transectService, ISnackbarHelper snackbarHelper)
            : base(navigationService, identityService, transectService, snackbarHelper)
        {}


        public override async Task InitializeAsync(object navigationData)
        {
            // Subscribed before base initialization so any Location change raised during it is
            // already copied; InProgressTransect must be set by now or this throws.
            InProgressTransect.PropertyChanged += InProgressTransect_PropertyChanged;           
                        
            await base.InitializeAsync(navigationData);
        }

        private void InProgressTransect_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to other properties, or no iteration list yet, leave the iterations
            // untouched.
            if (e.PropertyName != nameof(InProgressTransect.Location) || Iterations == null)
            {
                return;
            }

            foreach (var iteration in Iterations)
            {
                iteration.Location = InProgressTransect.Location;
            }
        }

        /// <summary>
        /// The command parameter is ignored, so every execution opens the same page.
        /// </summary>
        public ICommand UpdateLocationCommand => new Command(async location => await UpdateLocationAsync());

        async Task UpdateLocationAsync()
        {
            await NavigationService.NavigateToAsync<UpdateIterationLocationViewModel>();
        }             
        
        public override void Cleanup()
        {
            InProgressTransect.PropertyChanged -= InProgressTransect_PropertyChanged;

            base.Cleanup();
        }
    }
}
