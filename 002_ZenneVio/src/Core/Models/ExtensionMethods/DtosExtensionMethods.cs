/*
 * Converts interface-typed questionnaire DTOs into app models by casting each one to its concrete
 * Dto class and calling that class's ToModel. The concrete ToModel methods call back into these
 * extensions for their children, so one call on a questionnaire walks the whole tree.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Models.Questionnaires;

namespace ZenneVio.Core.Models.ExtensionMethods
{
    public static class DtosExtensionMethods
    {
        /// <summary>
        /// Any other implementation of the interface throws InvalidCastException here. A null
        /// argument casts to null, and the ToModel call on it then throws NullReferenceException.
        /// </summary>
        public static Questionnaire ToQuestionnaireModel(this IDTOQuestionnaire questionnaire)
        {
            return ((DtoQuestionnaire)questionnaire).ToModel();
        }

        public static Section ToSectionModel(this IDTOSection section)
        {
            return ((DtoSection)section).ToModel();
        }

        public static SectionGroup ToSectionGroupModel(this IDTOSectionGroup sectionGroup)
        {
            return ((DtoSectionGroup)sectionGroup).ToModel();
        }

        public static Question ToQuestionModel(this IDTOQuestion question)
        {
            return ((DtoQuestion)question).ToModel();
        }

        public static AnswerType ToAnswerTypeModel(this IDTOAnswerType answerType)
        {
            return ((DtoAnswerType)answerType).ToModel();
        }

        public static AnswerTypeValue ToAnswerTypeValueModel(this IDTOAnswerTypeValue answerTypeValue)
        {
            return ((DtoAnswerTypeValue)answerTypeValue).ToModel();
        }
    }
}
