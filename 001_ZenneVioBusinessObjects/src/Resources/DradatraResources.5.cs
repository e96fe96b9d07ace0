using ZenneVio.Infrastructure.Enumerations;
using System;

namespace ZenneVio.BusinessObjects.Resources
{
    public partial class DradatraResources
    {
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorValidationAnswerTypeNumberMinMaxRangeTitle(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ErrorValidationAnswerTypeNumberMinMaxRangeTitle"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ChooseSectionGroup(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ChooseSectionGroup"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string TrackedItemNewDetailTitle(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "TrackedItemNewDetailTitle"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorCreateOrUpdateUser(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ErrorCreateOrUpdateUser"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AssignmentTargetError(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "AssignmentTargetError"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string SectionCreate(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "SectionCreate"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AnswerTypeDescription(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "AnswerTypeDescription"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string RememberMe(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "RememberMe"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string WelcomeMessageEdit(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "WelcomeMessageEdit"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string SectionConditionOperator(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "SectionConditionOperator"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string QuestionnaireDescription(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "QuestionnaireDescription"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorUserEmailAddress(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ErrorUserEmailAddress"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string QuestionnaireAdminNotes(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "QuestionnaireAdminNotes"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorUpdateSectionQuestions(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ErrorUpdateSectionQuestions"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ToastSuccessUnassignment(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ToastSuccessUnassignment"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorMaxLength4000(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ErrorMaxLength4000"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AnswerTypeEditInputValues(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "AnswerTypeEditInputValues"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string SaveAsPdf(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "SaveAsPdf"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string SectionCondition1Question(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "SectionCondition1Question"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ToastInfoSavingToPDF(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ToastInfoSavingToPDF"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorValidationAnswerTypeDescriptionLength(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ErrorValidationAnswerTypeDescriptionLength"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AddNewQuestion(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "AddNewQuestion"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Questionnaire(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "Questionnaire"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string UserSurname(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "UserSurname"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string PasswordSet(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "PasswordSet"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ToastSuccessSectionDeleted(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ToastSuccessSectionDeleted"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AssignmentTargetAllocationError(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "AssignmentTargetAllocationError"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ChooseTrackedItemLayer(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ChooseTrackedItemLayer"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ResetPasswordInstructions(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ResetPasswordInstructions"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Edit(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "Edit"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Menu(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "Menu"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Name(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "Name"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Home(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "Home"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string When(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "When"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Type(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "Type"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Save(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "Save"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorValidationSectionQuestionIterations(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ErrorValidationSectionQuestionIterations"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ShowOrHide(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ShowOrHide"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ValueToAdd(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "ValueToAdd"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Success(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(OrganisationModelType), OrganisationModelType.RAESR)) + "Success"]; }
    }
}
