/*
 * Holds a latitude and longitude that can each be absent, set only through the constructors
 * because the setters are private. IsValid requires both parts, and IsZeroZero builds on it.
 * Equals compares part by part through CompareValues, which matches null with null and compares
 * numbers through DoubleExtensions.IsEqual.
 */
using System;
using ZenneVio.Infrastructure.Extensions;

namespace ZenneVio.Infrastructure.Helpers
{
    /// <summary>
    /// Stores the latitude and longitude in Nullable<double> format.
    /// Ref: https://softwareengineering.stackexchange.com/questions/213013/should-you-ever-call-a-property-in-an-equality-definition
    /// </summary>
    public class LatLong : IEquatable<LatLong>
    {
        /// <summary>
        /// Gets the latitude.
        /// </summary>
        /// <value>
        /// The latitude.
        /// </value>
        public double? Latitude { get; private set; }

        /// <summary>
        /// Gets the longitude.
        /// </summary>
        /// <value>
        /// The longitude.
        /// </value>
        public double? Longitude { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LatLong"/> class.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        public LatLong( double? latitude, double? longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LatLong"/> class.
        /// </summary>
        public LatLong()
        {
            this.Latitude = null;
            this.Longitude = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LatLong"/> class.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        public LatLong(string latitude, string longitude)
        {
            // Double.Parse follows the current culture and throws on null or unparsable text, so
            // "51.5" reads as fifty-one and a half only where the decimal separator is a dot.
            this.Latitude = Double.Parse(latitude);
            this.Longitude = Double.Parse(longitude);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // A missing part formats as nothing, so (null, 2.5) gives ",2.5" and the default
            // instance gives ","; numbers are formatted in the current culture.
            return string.Format("{0},{1}", Latitude, Longitude);
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid()
        {
            // (0, 0) passes this check; IsZeroZero is what tells it apart.
            return !(Latitude == null || Longitude == null);
        }

        /// <summary>
        /// Determines whether this instance is zero zero.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is zero zero; otherwise, <c>false</c>.
        /// </returns>
        public bool IsZeroZero()
        {
            // An instance missing either part is never zero-zero, so the default instance returns
            // false.
            if (!IsValid())
                return false;
            if (this.Latitude == 0 && this.Longitude == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(LatLong other)
        {
            // Latitude is checked first, and a mismatch there returns false without looking at
            // longitude; other must not be null, because its properties are read directly.
            if (!CompareValues(Latitude, other.Latitude)) return false;
            if (!CompareValues(Longitude, other.Longitude)) return false;
            return true;
        }

        /// <summary>
        /// Compares both values, allowing for NULL checks
        /// </summary>
        /// <param name="first">The first.</param>
        /// <param name="second">The second.</param>
        /// <returns></returns>
        private bool CompareValues(double? first, double? second)
        {
            // A null paired with a value is unequal; two nulls skip both checks and reach the
            // final true.
            if ((first != null && second == null) || (first == null && second != null))
                return false;
            // If first is non-null here, second is non-null too, so second.Value cannot throw;
            // e.g. 1.5 against 1.5 matches and 1.5 against 1.6 does not.
            if (first != null && !first.Value.IsEqual(second.Value))
                return false;
            return true;
        }
    }
}
