using ModelTypeEnum = ZenneVio.Infrastructure.Enumerations.OrganisationModelType;
using System;

namespace ZenneVio.BusinessObjects.Resources
{
    public partial class DradatraResources
    {
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorValidationAnswerTypeNumberMinMaxRangeTitle(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ErrorValidationAnswerTypeNumberMinMaxRangeTitle"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ChooseSectionGroup(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ChooseSectionGroup"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string TrackedItemNewDetailTitle(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "TrackedItemNewDetailTitle"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorCreateOrUpdateUser(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ErrorCreateOrUpdateUser"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AssignmentTargetError(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "AssignmentTargetError"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string SectionCreate(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "SectionCreate"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AnswerTypeDescription(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "AnswerTypeDescription"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string RememberMe(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "RememberMe"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string WelcomeMessageEdit(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "WelcomeMessageEdit"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string SectionConditionOperator(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "SectionConditionOperator"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string QuestionnaireDescription(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "QuestionnaireDescription"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorUserEmailAddress(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ErrorUserEmailAddress"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string QuestionnaireAdminNotes(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "QuestionnaireAdminNotes"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorUpdateSectionQuestions(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ErrorUpdateSectionQuestions"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ToastSuccessUnassignment(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ToastSuccessUnassignment"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorMaxLength4000(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ErrorMaxLength4000"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AnswerTypeEditInputValues(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "AnswerTypeEditInputValues"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string SaveAsPdf(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "SaveAsPdf"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string SectionCondition1Question(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "SectionCondition1Question"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ToastInfoSavingToPDF(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ToastInfoSavingToPDF"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorValidationAnswerTypeDescriptionLength(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ErrorValidationAnswerTypeDescriptionLength"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AddNewQuestion(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "AddNewQuestion"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Questionnaire(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "Questionnaire"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string UserSurname(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "UserSurname"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string PasswordSet(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "PasswordSet"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ToastSuccessSectionDeleted(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ToastSuccessSectionDeleted"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string AssignmentTargetAllocationError(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "AssignmentTargetAllocationError"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ChooseTrackedItemLayer(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ChooseTrackedItemLayer"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ResetPasswordInstructions(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ResetPasswordInstructions"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Edit(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "Edit"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Menu(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "Menu"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Name(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "Name"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Home(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "Home"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string When(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "When"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Type(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "Type"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Save(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "Save"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ErrorValidationSectionQuestionIterations(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ErrorValidationSectionQuestionIterations"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ShowOrHide(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ShowOrHide"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string ValueToAdd(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "ValueToAdd"]; }
        /// <summary>
        /// Generated helper function from .RESX file into ResourceService SetResourceValues
        /// Allows for localisation in Models
        /// </summary>
        public static string Success(string modelType) { return ResourceValues[(! string.IsNullOrWhiteSpace(modelType) ? modelType : Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default)) + "Success"]; }
    }
}
