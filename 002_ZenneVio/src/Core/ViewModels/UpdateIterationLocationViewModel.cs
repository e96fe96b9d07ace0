/*
 * Lets the user set a new location for the in-progress transect and, when a list of iterations is
 * passed in, for those iterations too. InitializeAsync takes the list from the navigation data and
 * seeds Location from the first iteration's location. It falls back to the in-progress transect's
 * location when no list arrives. The update command first writes Location to the transect, then
 * copies the transect's resulting Location onto each iteration, and finally calls
 * RemoveLastFromBackStackAsync.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
    public class UpdateIterationLocationViewModel : ViewModelBase
    {
        #region Services and Helpers

        private readonly ITransectService _transectService;

        #endregion

        #region Instance Variables

        private Location _location = Location.Default;
        private List<Iteration> _iterations;

        #endregion

        #region Constructor

        public UpdateIterationLocationViewModel(INavigationService navigationService,
                                                IIdentityService identityService,
                                                ISnackbarHelper snackbarHelper,
                                                ITransectService transectService)
            : base(navigationService, identityService, snackbarHelper)
        {
            _transectService = transectService;
        }

        #endregion

        #region InitializeAsync

        public override async Task InitializeAsync(object navigationData)
        {
            // The as cast yields null for anything other than a List<Iteration>, including null
            // navigation data. The fallback to the transect's location then applies, as it also
            // does when the first iteration's Location is null.
            _iterations = navigationData as List<Iteration>;
            Location = _iterations?[0].Location ?? _transectService.InProgressTransect.Location;

            await base.InitializeAsync(navigationData);
        }

        #endregion

        #region Settable Properties

        public Location Location
        {
            get => _location;
            set => SetProperty(ref _location, value, nameof(Location));
        }

        #endregion

        #region Commands

        public ICommand UpdateIterationLocationCommand => new Command(async () => await UpdateIterationLocationAsync());

        private async Task UpdateIterationLocationAsync()
        {
            await _transectService.InProgressTransect.UpdateLocationAsync(Location.Latitude, Location.Longitude);
            // Copies the transect's Location after UpdateLocationAsync completes, rather than the
            // bound Location, so the iterations carry whatever value the transect stored.
            _iterations?.ForEach(i => i.Location = _transectService.InProgressTransect.Location);

            await NavigationService.RemoveLastFromBackStackAsync();
        }

        #endregion
    }
}
