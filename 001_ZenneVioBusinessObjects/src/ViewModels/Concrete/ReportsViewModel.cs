/*
 * Passes an organisation id and its questionnaires to the reports view.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.BusinessObjects.Objects;
using ZenneVio.Infrastructure.Enumerations;
using System;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class ReportsViewModel : BaseViewModel
    {
        public Guid OrganisationId { get; set; }

        public IEnumerable<IDTOQuestionnaire> Questionnaires { get; set; }
    }
}
