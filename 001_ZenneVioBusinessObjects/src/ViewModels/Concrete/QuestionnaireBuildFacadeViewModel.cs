/*
 * Groups three questionnaire build models with the questionnaire's id, title, in-use flag and
 * page, so one page can edit them together.
 */
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using System;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class QuestionnaireBuildFacadeViewModel : BaseViewModel, IEditModel
    {
        public Guid QuestionnaireId { get; set; }

        public bool IsInUse { get; set; }

        public string Title { get; set; }

        public int Page { get; set; }

        /// <summary>
        /// The three build models are separate instances, and each may be null when the page is
        /// shown.
        /// </summary>
        public QuestionnaireBuildViewModel QuestionnaireDefaultModel { get; set; }

        public QuestionnaireBuildViewModel QuestionnaireStartModel { get; set; }

        public QuestionnaireBuildViewModel QuestionnaireEndModel { get; set; }
    }
}
