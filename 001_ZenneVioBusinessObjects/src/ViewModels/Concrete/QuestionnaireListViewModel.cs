/*
 * Supplies a paged list of questionnaires through the List property and paging info.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Helpers;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class QuestionnaireListViewModel : BaseViewModel, IListModel<IDTOQuestionnaire>
    {
        public PagingInfo PagingInfo { get; set; }

        public IEnumerable<IDTOQuestionnaire> List { get; set; }
    }
}
