/*
 * Each method here returns the ResourceValues entry for a key made of an organisation model type
 * followed by a fixed suffix. When the model type is null, empty or whitespace, the name of
 * OrganisationModelType.Default is used as the prefix instead. That fallback comes from nameof, so
 * its text is fixed at compile time and this code stops compiling if the member is removed. Keys
 * are joined with plain concatenation, and the conditional is parenthesised so that it chooses
 * only the prefix, not the whole key. These members extend the same partial DradatraResources
 * class, build keys of the same shape as the interpolated members, and share no state beyond
 * ResourceValues.
 */
using System;
using Microsoft.AspNetCore.Http;
using System.Security.Claims;
using ModelTypeEnum = ZenneVio.Infrastructure.Enumerations.OrganisationModelType;
namespace ZenneVio.BusinessObjects.Resources
{
    public partial class DradatraResources
    {
		        /// <summary>
		        /// Blank input reads "DefaultToastSuccessTrackedItemDeleted", and "Survey" reads
		        /// "SurveyToastSuccessTrackedItemDeleted". The text is returned unchanged.
		        /// </summary>
		        public static string ToastSuccessTrackedItemDeleted(string modelType)
        {
            // The parentheses are required because + binds tighter than ?:. Without them, a blank
            // modelType would look up the bare key "Default", and only the non-blank branch would
            // get the suffix appended.
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastSuccessTrackedItemDeleted"];
        }

                public static string ErrorMaxLength50(string modelType)
        {
            // The digits are part of the literal suffix, so the key is "DefaultErrorMaxLength50"
            // for blank input. Editing that literal changes the key read for every model type.
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorMaxLength50"];
        }

                /// <summary>
                /// QuestionnaireStart and the shorter Start member build unrelated keys,
                /// "SurveyQuestionnaireStart" and "SurveyStart", so each needs its own entry.
                /// </summary>
                public static string QuestionnaireStart(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "QuestionnaireStart"];
        }

                /// <summary>
                /// This pairs with ErrorValidationQuestionnaireDescription. The two keys differ
                /// only by the trailing Title, for example
                /// "DefaultErrorValidationQuestionnaireDescriptionTitle".
                /// </summary>
                public static string ErrorValidationQuestionnaireDescriptionTitle(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorValidationQuestionnaireDescriptionTitle"];
        }

                public static string QuestionnaireBuild(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "QuestionnaireBuild"];
        }

                public static string ErrorGetAllMenuItems(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorGetAllMenuItems"];
        }

                /// <summary>
                /// String.IsNullOrWhiteSpace treats a tab- or newline-only argument as blank, so
                /// "\n" resolves to "DefaultUserEnabled" just as null does.
                /// </summary>
                public static string UserEnabled(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "UserEnabled"];
        }

                public static string QuestionnaireBuildStartSectionTitle(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "QuestionnaireBuildStartSectionTitle"];
        }

                /// <summary>
                /// Nothing checks modelType against the enum, so Logout("Unknown") looks up
                /// "UnknownLogout" exactly as written.
                /// </summary>
                public static string Logout(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "Logout"];
        }

                public static string SelectConditionQuestion(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "SelectConditionQuestion"];
        }

                public static string ForgottenYourPassword(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ForgottenYourPassword"];
        }

                public static string AssignmentImportTypeTabTitle(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AssignmentImportTypeTabTitle"];
        }

                /// <summary>
                /// Passing "Default" explicitly and passing null both read "DefaultWelcomeMessage",
                /// so the two calls are interchangeable.
                /// </summary>
                public static string WelcomeMessage(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "WelcomeMessage"];
        }

                public static string ToastSuccessSectionGroupDeleted(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastSuccessSectionGroupDeleted"];
        }

                /// <summary>
                /// Update("Survey") reads "SurveyUpdate". The suffix is also the tail of
                /// IsAnUpdate's suffix, but the keys are compared whole and never overlap.
                /// </summary>
                public static string Update(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "Update"];
        }

                public static string ToastErrorAnswerTypeNotSelected(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastErrorAnswerTypeNotSelected"];
        }

                public static string UserOrganisation(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "UserOrganisation"];
        }

                public static string ChooseQuestionnaire(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ChooseQuestionnaire"];
        }

                public static string ToastSuccessSavingToPDF(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastSuccessSavingToPDF"];
        }

                /// <summary>
                /// The key is "DefaultIsAnUpdate" for blank input. A leading or trailing space in
                /// modelType is kept, so " Survey" builds " SurveyIsAnUpdate".
                /// </summary>
                public static string IsAnUpdate(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "IsAnUpdate"];
        }

                public static string ImportDataNotes(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ImportDataNotes"];
        }

                /// <summary>
                /// The method returns label text for the key, for example
                /// "SurveyDataExportStartDate", and does not parse or produce a date value.
                /// </summary>
                public static string DataExportStartDate(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "DataExportStartDate"];
        }

                public static string ChooseValueType(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ChooseValueType"];
        }

                public static string QuestionnaireNoQuestionnairesToReview(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "QuestionnaireNoQuestionnairesToReview"];
        }

                public static string AccessDeniedBlurb(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AccessDeniedBlurb"];
        }

                public static string UserEmailAddress(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "UserEmailAddress"];
        }

                public static string ErrorDeleteMappingNotFound(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorDeleteMappingNotFound"];
        }

                /// <summary>
                /// AnswerType is also the start of longer suffixes such as AnswerTypeHtmlInputType.
                /// Each of those builds a complete, separate key, and no member does any prefix
                /// matching.
                /// </summary>
                public static string AnswerType(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AnswerType"];
        }

                public static string NewOrganisation(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "NewOrganisation"];
        }

                public static string AnswerTypeHtmlInputType(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AnswerTypeHtmlInputType"];
        }

                public static string PrintPDF(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "PrintPDF"];
        }

                public static string AssignmentImportTypeMappingBlurb(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AssignmentImportTypeMappingBlurb"];
        }

                public static string ToastErrorReviewStateNotUpdated(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastErrorReviewStateNotUpdated"];
        }

                public static string NotApproved(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "NotApproved"];
        }

                public static string ChooseOrganisation(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ChooseOrganisation"];
        }

                public static string QuestionnaireBuildInstructions(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "QuestionnaireBuildInstructions"];
        }

                public static string ErrorGetImportTypeMappings(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorGetImportTypeMappings"];
        }

                /// <summary>
                /// The digit is part of the literal, so the key reads
                /// "DefaultSectionCondition2Answer" for blank input. This differs from
                /// SectionCondition1Answer only in that digit.
                /// </summary>
                public static string SectionCondition2Answer(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "SectionCondition2Answer"];
        }

                public static string DataReviewList(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "DataReviewList"];
        }

                public static string ChooseLCSCategory(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ChooseLCSCategory"];
        }

                public static string ToastErrorWelcomeMessage(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastErrorWelcomeMessage"];
        }

                /// <summary>
                /// This class has a static method named DateTime, so an expression such as
                /// DateTime.Now written inside DradatraResources binds to this method group rather
                /// than System.DateTime and needs the System qualifier.
                /// </summary>
                public static string DateTime(string modelType)
        {
            // For blank input the key is "DefaultDateTime", and for "Survey" it is
            // "SurveyDateTime".
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "DateTime"];
        }

                public static string SectionConditional(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "SectionConditional"];
        }

                public static string ValueToAddPlaceholder(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ValueToAddPlaceholder"];
        }

                public static string Submit(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "Submit"];
        }

                public static string OrganisationDescription(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "OrganisationDescription"];
        }

                public static string QuestionnaireBuildNoSectionsExist(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "QuestionnaireBuildNoSectionsExist"];
        }

                public static string AssignmentNoAssignments(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AssignmentNoAssignments"];
        }

                /// <summary>
                /// The word Default inside this suffix is just part of the literal. Blank input
                /// also adds the fallback prefix, giving
                /// "DefaultQuestionnaireBuildDefaultSectionTitle".
                /// </summary>
                public static string QuestionnaireBuildDefaultSectionTitle(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "QuestionnaireBuildDefaultSectionTitle"];
        }

                public static string SelectTrackedItemType(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "SelectTrackedItemType"];
        }

                public static string ErrorDeletingTrackedItem(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorDeletingTrackedItem"];
        }

                public static string ToastWelcomeMessageTitle(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastWelcomeMessageTitle"];
        }

                public static string DataExportBlurb(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "DataExportBlurb"];
        }

                public static string ResendWelcomeEmail(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ResendWelcomeEmail"];
        }

                /// <summary>
                /// Each call concatenates a new key string before the lookup, so repeated calls for
                /// "Survey" rebuild "SurveyErrorCloneQuestionnaire" every time.
                /// </summary>
                public static string ErrorCloneQuestionnaire(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorCloneQuestionnaire"];
        }

                public static string ErrorCreateOrUpdateSectionGroup(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorCreateOrUpdateSectionGroup"];
        }

                public static string AddressSearchPlaceholder(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AddressSearchPlaceholder"];
        }

                public static string ErrorCreateOrUpdateOrganisation(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorCreateOrUpdateOrganisation"];
        }

                public static string ToastErrorSectionNotValid(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastErrorSectionNotValid"];
        }

                public static string ToastSuccessAnswerTypeValuesUpdated(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastSuccessAnswerTypeValuesUpdated"];
        }

                /// <summary>
                /// The suffix is used exactly as spelled, so the entry must be stored under a key
                /// ending "ConfirmEmailThankyou" with that casing.
                /// </summary>
                public static string ConfirmEmailThankyou(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ConfirmEmailThankyou"];
        }

                /// <summary>
                /// This pairs with StartLongitude. For blank input the keys are
                /// "DefaultEndLongitude" and "DefaultStartLongitude", which are separate entries.
                /// </summary>
                public static string EndLongitude(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "EndLongitude"];
        }

                public static string ToastErrorTrackedItemPropertiesNotAdded(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastErrorTrackedItemPropertiesNotAdded"];
        }

                public static string ToastErrorSectionNotFound(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastErrorSectionNotFound"];
        }

                public static string EnterYourEmailAddress(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "EnterYourEmailAddress"];
        }

                public static string AssignmentFindImportFile(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AssignmentFindImportFile"];
        }

                public static string AnswerTypeMandatory(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AnswerTypeMandatory"];
        }

                /// <summary>
                /// Case is passed through unchanged. "survey" builds "surveyFilterByUser", and
                /// whether that matches the "Survey" entry depends on how ResourceValues compares
                /// keys.
                /// </summary>
                public static string FilterByUser(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "FilterByUser"];
        }

                public static string AliasForValue(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AliasForValue"];
        }

                public static string AutoApprove(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AutoApprove"];
        }

                public static string ErrorProcessImportData(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorProcessImportData"];
        }

                public static string ToastSectionGroupTitle(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastSectionGroupTitle"];
        }

                /// <summary>
                /// No separator is placed between prefix and suffix, so the key is a single run of
                /// text such as "DefaultToastWarningDataExportSelection".
                /// </summary>
                public static string ToastWarningDataExportSelection(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastWarningDataExportSelection"];
        }

                public static string Contact(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "Contact"];
        }

                public static string ToastSuccessTrackedItemPropertiesAdded(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ToastSuccessTrackedItemPropertiesAdded"];
        }

                public static string AssignmentNoTypeMapping(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "AssignmentNoTypeMapping"];
        }

                public static string OrganisationQuestionnaireNoAssignment(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "OrganisationQuestionnaireNoAssignment"];
        }

                public static string TotalTrackedItems(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "TotalTrackedItems"];
        }

                public static string DataExportTypeSelect(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "DataExportTypeSelect"];
        }

                /// <summary>
                /// SectionGroup("Survey") reads "SurveySectionGroup". Longer suffixes that contain
                /// SectionGroup, such as ErrorCreateOrUpdateSectionGroup, build their own keys.
                /// </summary>
                public static string SectionGroup(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "SectionGroup"];
        }

                public static string ChooseFieldType(string modelType)
        {
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ChooseFieldType"];
        }

                public static string ErrorGetQuestionnaire(string modelType)
        {
            // As in every method here, there is no second lookup against the Default key when a
            // model-specific key such as "SurveyErrorGetQuestionnaire" is absent. The caller gets
            // whatever ResourceValues returns for the key that was built.
            return ResourceValues[(String.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + "ErrorGetQuestionnaire"];
        }

            }
}
