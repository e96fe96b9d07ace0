/*
 * Stands in for Plugin.Geolocator (CrossGeolocator.Current, IGeolocator, Position, Address), which
 * NuGet does not serve: the device's GPS, fed from the terminal.
 *
 * Device input: CrossGeolocator.GivePosition(double latitude, double longitude) sets where the
 * device is (the host's "gps <lat> <lon>"). GetPositionAsync reports the last position given; before
 * the first one it waits for it, and after the timeout returns null (no fix).
 * GetAddressesForPositionAsync is the reverse geocoder: of the street addresses in and around
 * Kendal in addresses.csv (embedded beside this file), it returns the nearest within 100 metres,
 * else none.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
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
            => Task.FromResult(Geocoder.AddressesAt(position));
    }

    internal static class Geocoder
    {
        private const double MaximumDistance = 100;
        private const double EarthRadius = 6371000;

        private static readonly Lazy<List<(Address Address, Position Position)>> Addresses =
            new Lazy<List<(Address, Position)>>(Load);

        /// <summary>The nearest address within MaximumDistance metres of the position, else none.</summary>
        public static IEnumerable<Address> AddressesAt(Position position)
            => Addresses.Value
                .Select(a => (a.Address, Distance: Metres(position, a.Position)))
                .Where(a => a.Distance <= MaximumDistance)
                .OrderBy(a => a.Distance)
                .Take(1)
                .Select(a => a.Address)
                .ToList();

        private static double Metres(Position from, Position to)
        {
            var toRadians = Math.PI / 180;
            var x = (to.Longitude - from.Longitude) * toRadians * Math.Cos((from.Latitude + to.Latitude) / 2 * toRadians);
            var y = (to.Latitude - from.Latitude) * toRadians;
            return Math.Sqrt(x * x + y * y) * EarthRadius;
        }

        /// <summary>Reads addresses.csv: number, street, town, postcode, latitude, longitude, after a header line.</summary>
        private static List<(Address, Position)> Load()
        {
            using (var reader = new StreamReader(typeof(Geocoder).Assembly.GetManifestResourceStream("addresses.csv")))
            {
                return reader.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Skip(1)
                    .Select(line => line.Split(','))
                    .Select(f => (new Address { SubThoroughfare = f[0], Thoroughfare = f[1], Locality = f[2], PostalCode = f[3] },
                        new Position(double.Parse(f[4], CultureInfo.InvariantCulture), double.Parse(f[5], CultureInfo.InvariantCulture))))
                    .ToList();
            }
        }
    }
}
