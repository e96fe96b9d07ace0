using ZenneVio.Core.Models.Questionnaires;

namespace ZenneVio.Core.Models.Randomiser
{
    /// <summary>
    /// The part of the map on screen: its centre and its south-west (Min) and north-east (Max) corners.
    /// </summary>
    public class VisibleRegion
    {
        public VisibleRegion(Location center, Location min, Location max)
        {
            Center = center;
            Min = min;
            Max = max;
        }

        public Location Center { get; }
        public Location Min { get; }
        public Location Max { get; }
    }
}
