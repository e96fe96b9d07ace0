/*
 * Bundles tracked items with the full set of their properties, an IDTOBoundaryExtent and an
 * IDTOLocation, plus an optional questionnaire id and an API key string.
 */
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOAnswerTrackedItemPayload
    {
        IEnumerable<IDTOTrackedItem> TrackedItems { get; set; }
        IEnumerable<IDTOTrackedItemProperty> AllTrackedItemProperties { get; set; }
        IDTOBoundaryExtent Bounds { get; set; }
        IDTOLocation Location { get; set; }
        Guid? QuestionnaireId { get; set; }
        string GoogleAPIKey { get; set; }
    }
}
