/*
 * Returns tracked items to a map page with a status code and success flag. It also carries item
 * properties, counts per type, the organisation's questionnaires, map bounds, a location and a map
 * API key. Unlike the other models it does not derive from BaseViewModel and declares its own
 * OrganisationModelType.
 */
using System;
using System.Collections.Generic;
using ZenneVio.BusinessObjects.DTOs;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class  TrackedItemViewModel
    {
        public  int StatusCode { get; set; }

        public  bool Success { get; set; }

        public  IEnumerable<IDTOTrackedItem> TrackedItems { get; set; }

        public  IEnumerable<IDTOTrackedItemProperty> AllTrackedItemProperties { get; set; }

        public  IEnumerable<IDTOTrackedItemTypeCount> TrackedItemTypeCounts { get; set; }

        public  IEnumerable<IDTOQuestionnaire> OrganisationQuestionnaires { get; set; }
      
        /// <summary>
        /// Set separately from TrackedItems and not computed from it, so the two can differ, for
        /// example when only one page of items is loaded.
        /// </summary>
        public int TotalTrackedItems { get; set; }

        public Guid QuestionnaireId { get; set; }

        public string OrganisationModelType { get; set; }

        public IDTOBoundaryExtent Bounds { get; set; }

        public IDTOLocation Location { get; set; }

        /// <summary>
        /// Holds the map API key string handed to the view.
        /// </summary>
        public  string GoogleAPIKey { get; set; }
    }
}
