/*
 * Carries a composition type, the available section groups and sections, and the sections already
 * in the questionnaire to a build view.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Enumerations;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
   public class QuestionnaireBuildViewModel : BaseViewModel
    {
        public QuestionnaireCompositionType CompositionType { get; set; }

        public IEnumerable<IDTOSectionGroup> SectionGroups { get; set; }

        /// <summary>
        /// Sections is the pool to choose from. QuestionnaireSections is what the questionnaire
        /// already holds.
        /// </summary>
        public IEnumerable<IDTOSection> Sections { get; set; }

        public IEnumerable<IDTOSection> QuestionnaireSections { get; set; }
    }
}
