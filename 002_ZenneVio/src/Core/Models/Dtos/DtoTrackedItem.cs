/*
 * Carries one tracked item near the device and converts it into the app's TrackedItem model.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Core.Models.TrackedItems;

using System;
using System.Collections.Generic;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoTrackedItem : IDTOTrackedItem
    {
        public Guid IterationId { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public IEnumerable<IDTOTrackedItemProperty> Properties { get; set; }
        public string TrackedItemType { get; set; }
        /// <summary>
        /// TrackedItemId becomes the model's Id, while IterationId keeps its own name.
        /// </summary>
        public Guid TrackedItemId { get; set; }
        public string Address { get; set; }

        /// <summary>
        /// Properties is not carried into the TrackedItem. The decimal coordinates are cast to
        /// double, which keeps about 15 to 17 significant digits.
        /// </summary>
        public TrackedItem ToModel()
        {
            return new TrackedItem
            {
                Id = TrackedItemId,
                IterationId = IterationId,
                Latitude = (double)Latitude,
                Longitude = (double)Longitude,
                Address = Address,
                TrackedItemType = TrackedItemType
            };
        }
    }
}
