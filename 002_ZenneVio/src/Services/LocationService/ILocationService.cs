/*
 * Gets a Location with a deepload flag, or turns a Geolocator Position into a Location; both take
 * an optional default address. It also asks for location permission and checks whether location is
 * available.
 */
using ZenneVio.Core.Models.Questionnaires;
using Plugin.Geolocator.Abstractions;
using System.Threading.Tasks;

namespace ZenneVio.Services.LocationService
{
    public interface ILocationService
    {
        Task<Location> GetLocationAsync(bool deepload, string defaultAddress = "");

        Task<Location> DeeploadPositionAsync(Position position, string defaultAddress = "");

        Task<bool> AskForLocationPermissionAsync();

        Task<bool> IsLocationAvailableAsync();
    }
}
