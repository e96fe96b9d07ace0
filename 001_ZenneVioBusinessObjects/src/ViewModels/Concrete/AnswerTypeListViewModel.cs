/*
 * Carries answer types to a list view, with paging info and the ids of answer types already in
 * use.
 */
using System;
using System.Collections.Generic;
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Helpers;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    /// <summary>
    /// Model for a list of Answer Types
    /// </summary>
    public class AnswerTypeListViewModel : BaseViewModel, IListModel<IDTOAnswerType>

    {
        public IEnumerable<IDTOAnswerType> AnswerTypes { get; set; }

        /// <summary>
        /// Nothing here links these ids to AnswerTypes or List. List has the same type as
        /// AnswerTypes, and the two are set independently.
        /// </summary>
        public IEnumerable<Guid> AnswerTypeIdsInUse { get; set; }

        public PagingInfo PagingInfo { get; set; }

        public IEnumerable<IDTOAnswerType> List { get; set; }
    }
}
