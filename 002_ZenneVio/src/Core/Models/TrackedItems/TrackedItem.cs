using System;

namespace ZenneVio.Core.Models.TrackedItems
{
    /// <summary>
    /// An item surveyed before, with the iteration that holds its latest answers.
    /// </summary>
    public class TrackedItem
    {
        public Guid Id { get; set; }
        public Guid IterationId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Address { get; set; }
        public string TrackedItemType { get; set; }
    }
}
