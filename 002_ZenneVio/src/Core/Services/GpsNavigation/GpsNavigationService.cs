using System.Threading.Tasks;
using Xamarin.Essentials;
using ZenneVio.Core.Models.Questionnaires;

namespace ZenneVio.Core.Services.GpsNavigation
{
    /// <summary>
    /// Hands the location to the device's map app, which navigates the user there.
    /// </summary>
    public class GpsNavigationService : IGpsNavigationService
    {
        public Task StartNavigationAsync(Location location)
        {
            return Map.OpenAsync(location.Latitude, location.Longitude, new MapLaunchOptions
            {
                Name = location.Address,
                NavigationMode = NavigationMode.Driving
            });
        }
    }
}
