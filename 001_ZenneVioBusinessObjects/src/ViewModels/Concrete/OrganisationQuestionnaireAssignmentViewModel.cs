/*
 * Maps organisations to assigned questionnaires for an assignment grid, with the child
 * organisations and assignable questionnaires that form its rows and columns.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Helpers;
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class OrganisationQuestionnaireAssignmentViewModel : BaseViewModel
    {

        /// <summary>
        /// Each Guid key maps to a list of Guids. A missing key must be treated by the reader as a
        /// lookup miss.
        /// </summary>
        public IDictionary<Guid, IList<Guid>> AssignedQuestionnaires { get; set; }

        public IEnumerable<IDTOOrganisation> ChildOrganisations { get; set; }

        public IEnumerable<IDTOQuestionnaire> AssignableQuestionnaires { get; set; }

        public PagingInfo PagingInfo { get; set; }
    }
}
