/*
 * Turns the device position into a Location, optionally deep-loaded with a street address from the
 * geolocator's reverse geocoding and a ward name from the server. GetLocationAsync asks for
 * permission, reads one fix with a 20-second timeout, and falls back to Location.Default on
 * denial, unavailable geolocation or error. Deep loading runs the address and ward lookups
 * concurrently. A failure in either leaves that part at its starting value, except a
 * ServiceAuthenticationException, which is rethrown after all errors are reported.
 */
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Exceptions;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Services.RequestProvider;
using Microsoft.AppCenter.Crashes;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Location = ZenneVio.Core.Models.Questionnaires.Location;

namespace ZenneVio.Services.LocationService
{
    public class LocationService : ILocationService
    {
        private readonly IRequestProvider _requestProvider;

        public LocationService(IRequestProvider requestProvider)
        {
            _requestProvider = requestProvider;
        }

        /// <summary>
        /// deepload also fills address and ward; defaultAddress is kept when no address is found.
        /// </summary>
        public async Task<Location> GetLocationAsync(bool deepload, string defaultAddress = "")
        {
            bool permissionGranted = await AskForLocationPermissionAsync();
            if (!permissionGranted)
                return Location.Default;

            Position position = null;
            try
            {
                var crl = CrossGeolocator.Current;
                crl.DesiredAccuracy = 100;
                // Returns the default without trying when geolocation is missing or switched off.
                if (!crl.IsGeolocationAvailable || !crl.IsGeolocationEnabled)
                    return Location.Default;

                position = await crl.GetPositionAsync(TimeSpan.FromSeconds(20));
            }
            catch (Exception ex)
            {
                // Any geolocator error is reported and swallowed; position stays null, so the next
                // check returns Location.Default.
                Crashes.TrackError(ex);
            }

            if (position == null)
                return Location.Default;

            if (deepload)
                return await DeeploadPositionAsync(position, false, defaultAddress);

            return new Location(position.Latitude, position.Longitude, string.Empty, string.Empty);
        }

        public async Task<Location> DeeploadPositionAsync(Position position, string defaultAddress = "")
            => await DeeploadPositionAsync(position, true, defaultAddress);

        private async Task<Location> DeeploadPositionAsync(Position position, bool checkLocationPermission, string defaultAddress)
        {
            var address = defaultAddress;
            var ward = string.Empty;

            // Both tasks start before anything is awaited, so the reverse geocode and the server
            // request overlap.
            var addressTask = GetAddressAsync(position, checkLocationPermission, defaultAddress);
            var wardTask = GetWardAsync(position);

            // Awaiting WhenAll rethrows only one exception, so the catch reads allTasks.Exception
            // to see every inner error.
            var allTasks = Task.WhenAll(addressTask, wardTask);
            try
            {
                await allTasks;
            }
            catch
            {
                // A cancellation with no fault leaves IsFaulted false, so nothing is reported or
                // rethrown for it.
                if (allTasks.IsFaulted)
                {
                    ServiceAuthenticationException serviceAuthenticationException = null;

                    foreach (var ex in allTasks.Exception.InnerExceptions)
                    {
                        Crashes.TrackError(ex);
                        if (ex is ServiceAuthenticationException)
                            serviceAuthenticationException = (ServiceAuthenticationException)ex;
                    }
                    // Other errors are only reported and the method continues with defaults; if
                    // several authentication errors occur, the last one in the loop is thrown.
                    if (serviceAuthenticationException != null)
                        throw serviceAuthenticationException;
                }
            }

            // Result is read only from tasks that completed, which avoids rethrowing their
            // exception; otherwise defaultAddress and the empty ward remain.
            if (!addressTask.IsFaulted && !addressTask.IsCanceled)
                address = addressTask.Result;

            if (!wardTask.IsFaulted && !wardTask.IsCanceled)
                ward = wardTask.Result;

            return new Location(position.Latitude, position.Longitude, address, ward);
        }

        private async Task<string> GetAddressAsync(Position position, bool checkLocationPermission, string defaultAddress)
        {
            if (checkLocationPermission && !await AskForLocationPermissionAsync())
                return defaultAddress;

            var crl = CrossGeolocator.Current;
            crl.DesiredAccuracy = 100;
            if (!crl.IsGeolocationAvailable || !crl.IsGeolocationEnabled)
                return defaultAddress;

            var possibleAddresses = await crl.GetAddressesForPositionAsync(position);
            var address = possibleAddresses?.FirstOrDefault();
            // E.g. SubThoroughfare "10", Thoroughfare "Main St", Locality "Town", PostalCode "AB1"
            // gives "10 Main St, Town, AB1"; null parts appear as blanks.
            if (address != null)
                return $"{address.SubThoroughfare} {address.Thoroughfare}, {address.Locality}, {address.PostalCode}";

            return defaultAddress;
        }

        public async Task<string> GetWardAsync(Position position)
        {
            if (position == null)
                return string.Empty;

            // Coordinates are formatted invariantly into the URL path by GlobalSetting.
            var uri = GlobalSetting.Instance.GetGetLocations(position.Latitude, position.Longitude);
            // Sends the stored access token with the request.
            var geoAreas = await _requestProvider.GetAsync<System.Collections.Generic.IEnumerable<DtoGeographicArea>>(uri, Settings.AuthAccessToken);
            if (geoAreas == null || !geoAreas.Any())
                return string.Empty;

            //Only show geographic areas at the Ward level.
            var ward = geoAreas.FirstOrDefault(ga => ga.GeographicAreaType == GeographicAreaType.Ward);
            // The first area of Ward type wins; with none, the ward is empty.
            if (ward == null)
                return string.Empty;

            return ward.Description;
        }

        /// <summary>
        /// Asks the user if necessary for location permission, and returns false if unable to get permissions
        /// </summary>
        public async Task<bool> AskForLocationPermissionAsync()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
            // The user is prompted only when permission is not already granted.
            if (status != PermissionStatus.Granted)
            {
                PermissionStatus result;

                result = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                // Any outcome other than Granted, such as Denied or Restricted, counts as refusal.
                if (result != PermissionStatus.Granted)
                {
                    // user declined permission
                    return false;
                }
            }
            return true;
        }

        ///<summary>
        /// Returns true if location is both enabled on the device and permission has been granted to use it. Does not request permission.
        /// </summary>
        public async Task<bool> IsLocationAvailableAsync()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
            // Other statuses include Disabled (location is off on device), Restricted (due to parental controls or enterprise restrictions) or Unknown / Denied if the user has actively denied permission.
            return status == PermissionStatus.Granted;
        }
    }
}
