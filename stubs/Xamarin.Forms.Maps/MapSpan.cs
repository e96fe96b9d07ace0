/*
 * Stands in for the value types of Xamarin.Forms.Maps (Position, Distance, MapSpan), which NuGet
 * does not serve. A span is a centre and its latitude and longitude extents in degrees, on a
 * spherical earth.
 */
using System;

namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90.0), 90.0);
            Longitude = Math.Min(Math.Max(longitude, -180.0), 180.0);
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public struct Distance
    {
        public Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public static Distance FromMeters(double meters) => new Distance(meters);
    }

    public class MapSpan
    {
        private const double EarthCircumferenceMeters = 2 * Math.PI * 6371000;
        private const double MinimumDegrees = 360 / EarthCircumferenceMeters; // one metre

        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, MinimumDegrees), 90.0);
            LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, MinimumDegrees), 180.0);
        }

        public Position Center { get; }

        public double LatitudeDegrees { get; }

        public double LongitudeDegrees { get; }

        /// <summary>
        /// The span whose extents reach radius on each side of center: a metre of latitude is the
        /// same everywhere, a metre of longitude grows towards the poles.
        /// </summary>
        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            var latitudeCircumference = EarthCircumferenceMeters * Math.Cos(center.Latitude * Math.PI / 180.0);
            return new MapSpan(center,
                               2 * radius.Meters / EarthCircumferenceMeters * 360,
                               2 * radius.Meters / latitudeCircumference * 360);
        }
    }
}
