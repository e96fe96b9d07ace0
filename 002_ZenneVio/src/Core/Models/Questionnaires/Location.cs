/*
 * A point with the address and ward found for it. Default is one shared instance that stands for
 * "no location found", so callers compare against it by reference.
 */
namespace ZenneVio.Core.Models.Questionnaires
{
    public class Location
    {
        public static Location Default { get; } = new Location(0, 0);

        public Location(double latitude, double longitude) : this(latitude, longitude, string.Empty, string.Empty)
        {
        }

        public Location(double latitude, double longitude, string address, string ward)
        {
            Latitude = latitude;
            Longitude = longitude;
            Address = address;
            Ward = ward;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public string Address { get; }
        public string Ward { get; }
    }
}
