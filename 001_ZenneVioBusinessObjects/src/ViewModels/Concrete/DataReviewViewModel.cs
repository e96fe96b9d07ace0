/*
 * Describes one questionnaire's review page: its id, description and iteration count, an optional
 * user filter, the users to pick from, column headers and the review values grouped by Guid, plus
 * paging info.
 */
using System;
using System.Collections.Generic;
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Helpers;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class DataReviewViewModel : BaseViewModel
    {

        public Guid QuestionnaireId { get; set; }

        public string QuestionnaireDescription { get; set; }

        public int CountOfIterations { get; set; }

        /// <summary>
        /// Nullable, so the absence of a user is representable separately from any real id.
        /// </summary>
        public Guid? FilteredByUserId { get; set; }

        public IEnumerable<IDTOUser> Users { get; set; }

        public IEnumerable<IDTOReviewHeader> DataHeaders { get; set; }

        /// <summary>
        /// Values are grouped per Guid key. A view reading this must handle a key that is absent
        /// from the dictionary.
        /// </summary>
        public IDictionary<Guid, IEnumerable<IDTOReviewValue>> DataValues { get; set; }

        public PagingInfo PagingInfo { get; set; }
    }
}
