/*
 * Stands in for Plugin.Geolocator (CrossGeolocator.Current, IGeolocator, Position, Address), which
 * NuGet does not serve: the device's GPS, fed from the terminal.
 *
 * Device input: CrossGeolocator.GivePosition(double latitude, double longitude) sets where the
 * device is (the host's "gps <lat> <lon>"). GetPositionAsync reports the last position given; before
 * the first one it waits for it, and after the timeout returns null (no fix). There is no geocoder:
 * GetAddressesForPositionAsync finds no address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public class Address
    {
        public string SubThoroughfare { get; set; }

        public string Thoroughfare { get; set; }

        public string Locality { get; set; }

        public string PostalCode { get; set; }
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }

        bool IsGeolocationAvailable { get; }

        bool IsGeolocationEnabled { get; }

        Task<Position> GetPositionAsync(TimeSpan? timeout = null);

        Task<IEnumerable<Address>> GetAddressesForPositionAsync(Position position);
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new TerminalGeolocator();

        public static void GivePosition(double latitude, double longitude)
            => ((TerminalGeolocator)Current).Give(new Position(latitude, longitude));
    }

    internal class TerminalGeolocator : IGeolocator
    {
        private readonly object _gate = new object();
        private TaskCompletionSource<Position> _fix = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);

        public double DesiredAccuracy { get; set; }

        public bool IsGeolocationAvailable => true;

        public bool IsGeolocationEnabled => true;

        public void Give(Position position)
        {
            lock (_gate)
            {
                if (_fix.Task.IsCompleted)
                    _fix = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);
                _fix.SetResult(position);
            }
        }

        public async Task<Position> GetPositionAsync(TimeSpan? timeout = null)
        {
            Task<Position> fix;
            lock (_gate)
                fix = _fix.Task;

            if (timeout.HasValue && await Task.WhenAny(fix, Task.Delay(timeout.Value)) != fix)
                return null;

            return await fix;
        }

        public Task<IEnumerable<Address>> GetAddressesForPositionAsync(Position position)
            => Task.FromResult(Enumerable.Empty<Address>());
    }
}
