/*
 * Carries the questionnaires open to data review, per-iteration review counts and paging info to a
 * review list view.
 */
using System.Collections.Generic;
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Helpers;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class DataReviewListViewModel : BaseViewModel
    {
        public IEnumerable<IDTOQuestionnaire> ReviewableQuestionnaires { get; set; }

        /// <summary>
        /// Items are dynamic, so their members are resolved only at run time, and a misspelt member
        /// fails when the view runs.
        /// </summary>
        public IEnumerable<dynamic> QuestionnaireIterationReviewCounts { get; set; }

        public PagingInfo PagingInfo { get; set; }
    }
}
