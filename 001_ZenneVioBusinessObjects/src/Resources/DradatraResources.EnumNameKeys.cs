/*
 * Looks up display and error texts in the shared ResourceValues table, keyed by an organisation
 * model type prefix joined to a fixed entry name. Every method takes the caller's modelType and
 * replaces a null, empty or whitespace-only value with the name Enum.GetName gives for
 * ModelTypeEnum.Default. It then appends its own literal suffix and returns whatever the
 * ResourceValues indexer yields for that combined key. The methods keep no state of their own and
 * only read ResourceValues at call time, so they can be called in any order, and the table's
 * contents at that moment decide the result.
 */
using ModelTypeEnum = ZenneVio.Infrastructure.Enumerations.OrganisationModelType;
using System;

namespace ZenneVio.BusinessObjects.Resources
{
    public partial class DradatraResources
    {
        /// <summary>
        /// Every helper below follows the same steps: pick a prefix, append a literal suffix, then
        /// index ResourceValues with the result. Only the suffix differs from method to method.
        /// </summary>
        public static String ErrorRandomizerInit(string modelType)
        {
            // Example: modelType "Abc" gives the key "AbcErrorRandomizerInit". Null gives
            // Default's enum name plus "ErrorRandomizerInit", which reads
            // "DefaultErrorRandomizerInit" when no other enum member shares Default's value.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorRandomizerInit"];


        }

        public static String ToastSuccessImport(string modelType)
        {
            // Whitespace-only input such as "  " counts as blank, so it is replaced by Default's
            // name rather than producing the key "  ToastSuccessImport".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ToastSuccessImport"];


        }

        public static String NewClonePrefix(string modelType)
        {
            // A non-blank modelType is used verbatim. " Abc" keeps its leading space and yields "
            // AbcNewClonePrefix", which is a different key from "AbcNewClonePrefix".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "NewClonePrefix"];


        }

        public static String QuestionnaireEnabled(string modelType)
        {
            // Case is kept as passed, so "abc" and "Abc" build "abcQuestionnaireEnabled" and
            // "AbcQuestionnaireEnabled". Whether those reach the same entry depends on the
            // comparer inside ResourceValues.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "QuestionnaireEnabled"];


        }

        public static String DataExportList(string modelType)
        {
            // Only a blank modelType switches to the Default prefix. A non-blank one is still
            // looked up as modelType plus "DataExportList", with no second attempt under Default's
            // name.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "DataExportList"];


        }

        public static String ToastErrorInvalidDateFormat(string modelType)
        {
            // Enum.GetName is evaluated on each blank-input call instead of being cached, so the
            // fallback prefix follows the current ModelTypeEnum declaration.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ToastErrorInvalidDateFormat"];


        }

        public static String SuccessDeleteAnswerType(string modelType)
        {
            // Prefix and suffix are joined with no separator, so modelType "Abc" produces exactly
            // "AbcSuccessDeleteAnswerType".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "SuccessDeleteAnswerType"];


        }

        /// <summary>
        /// String here is the System alias of string, so these helpers return the same type as the
        /// string-returning helpers in the other partial file.
        /// </summary>
        public static String DeleteQuestionnaireSection(string modelType)
        {
            // The looked-up value is returned as is; no formatting, trimming or null check is
            // applied here.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "DeleteQuestionnaireSection"];


        }

        public static String RoleModelMenusNone(string modelType)
        {
            // RoleModelMenusNone, RoleModelMenuTitle and RoleModelMenuHeading build three separate
            // keys, and the plural "Menus" is part of this key's text.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "RoleModelMenusNone"];


        }

        public static String ErrorGetOrganisationMessage(string modelType)
        {
            // Renaming this method does not change the key, because the suffix is a string literal
            // rather than nameof; only the literal ties it to its entry.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorGetOrganisationMessage"];


        }

        public static String RoleModelMenuTitle(string modelType)
        {
            // Blank input reads Default's name followed by "RoleModelMenuTitle", while "Abc" reads
            // "AbcRoleModelMenuTitle".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "RoleModelMenuTitle"];


        }

        public static String ErrorMappingTypeToSurveyBadQuestionnaireOrType(string modelType)
        {
            // This suffix extends the ErrorMappingTypeToSurvey suffix further down, yet for the
            // same prefix the two full keys differ, so each method reads its own entry.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorMappingTypeToSurveyBadQuestionnaireOrType"];


        }

        public static String ToastErrorAssignment(string modelType)
        {
            // With modelType "Abc" the key is "AbcToastErrorAssignment".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ToastErrorAssignment"];


        }

        public static String QuestionnaireEnd(string modelType)
        {
            // The Questionnaire helper in the other partial file uses the shorter suffix
            // "Questionnaire", so for the same prefix it and this method read different keys.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "QuestionnaireEnd"];


        }

        public static String ErrorValidationAnswerTypeValueCountTitle(string modelType)
        {
            // The "Title" ending keeps this key apart from ErrorValidationAnswerTypeValueCount:
            // for "Abc" the keys are "AbcErrorValidationAnswerTypeValueCountTitle" and
            // "AbcErrorValidationAnswerTypeValueCount".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorValidationAnswerTypeValueCountTitle"];


        }

        public static String CouldNotBeSaved(string modelType)
        {
            // A modelType made only of tabs or newlines also counts as whitespace, so it falls
            // back to Default's name before "CouldNotBeSaved" is appended.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "CouldNotBeSaved"];


        }

        public static String SectionEnabled(string modelType)
        {
            // The parentheses make the conditional resolve before the concatenation, because +
            // binds tighter than ?:. Without them, blank input would return Default's name with no
            // suffix, while other input would get the suffix.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "SectionEnabled"];


        }

        public static String ErrorGetTrackedItems(string modelType)
        {
            // Null and empty modelType behave the same here: both yield Default's name plus
            // "ErrorGetTrackedItems".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorGetTrackedItems"];


        }

        public static String ErrorRequired(string modelType)
        {
            // "ErrorRequired" begins the ErrorRequiredEndDateTime and ErrorRequiredDescription
            // suffixes, but each method looks up its own complete key, for example
            // "AbcErrorRequired" versus "AbcErrorRequiredDescription".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorRequired"];


        }

        public static String ErrorNotifyIncompleteAssignments(string modelType)
        {
            // The method writes nothing and only reads ResourceValues, so while the table is
            // unchanged, repeated calls with the same modelType read the same entry.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorNotifyIncompleteAssignments"];


        }

        public static String AnswerTypeRegexValue(string modelType)
        {
            // Whatever text is stored under the prefix plus "AnswerTypeRegexValue" is returned
            // unchanged; nothing here parses or checks it.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AnswerTypeRegexValue"];


        }

        public static String ErrorGetRoleModelMenu(string modelType)
        {
            // "Abc" yields "AbcErrorGetRoleModelMenu", with the singular "Menu".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorGetRoleModelMenu"];


        }

        public static String ErrorSetOrganisationMessage(string modelType)
        {
            // The Get and Set organisation-message errors use separate suffixes, so
            // "AbcErrorSetOrganisationMessage" and "AbcErrorGetOrganisationMessage" are
            // independent entries.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorSetOrganisationMessage"];


        }

        public static String ChooseReportingDataType(string modelType)
        {
            // ChooseReportingDataType and AnswerTypeReportingDataType share a tail but not a key;
            // blank input reads Default's name plus each full suffix.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ChooseReportingDataType"];


        }

        public static String QuestionnaireNoDataToReview(string modelType)
        {
            // modelType is not trimmed, so "Abc " with a trailing space produces "Abc
            // QuestionnaireNoDataToReview".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "QuestionnaireNoDataToReview"];


        }

        public static String ErrorDeleteSection(string modelType)
        {
            // "Abc" gives "AbcErrorDeleteSection", which is separate from
            // DeleteQuestionnaireSection's "AbcDeleteQuestionnaireSection".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorDeleteSection"];


        }

        public static String AnswerTypePleaseCreate(string modelType)
        {
            // Blank input becomes Default's name, and then "AnswerTypePleaseCreate" is appended.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AnswerTypePleaseCreate"];


        }

        /// <summary>
        /// The method is static and depends only on its argument and the shared ResourceValues
        /// table.
        /// </summary>
        public static String AnswerTypeReportingDataType(string modelType)
        {
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AnswerTypeReportingDataType"];


        }

        public static String ErrorValidationExceptionTitle(string modelType)
        {
            // "Abc" maps to "AbcErrorValidationExceptionTitle".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorValidationExceptionTitle"];


        }

        public static String Approved(string modelType)
        {
            // The key always carries a prefix, either the caller's non-blank modelType or
            // Default's name, so "Abc" reads "AbcApproved" and a bare "Approved" key is not read
            // here.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "Approved"];


        }

        public static String AnswerTypeIsSystemOnly(string modelType)
        {
            // With blank input the key is Default's name followed by "AnswerTypeIsSystemOnly".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AnswerTypeIsSystemOnly"];


        }

        public static String ErrorGeneratingRandomAssignmentBadParams(string modelType)
        {
            // The "BadParams" and "NoTypes" endings give the two random-assignment errors separate
            // keys for each prefix.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorGeneratingRandomAssignmentBadParams"];


        }

        public static String AssignmentImportType(string modelType)
        {
            // "Abc" gives "AbcAssignmentImportType".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AssignmentImportType"];


        }

        public static String ErrorGettingAssignments(string modelType)
        {
            // This suffix spells "Getting" where most sibling suffixes use "Get", and the key
            // contains it exactly as written.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorGettingAssignments"];


        }

        public static String TrackedItemDetailTitle(string modelType)
        {
            // "Abc" reads "AbcTrackedItemDetailTitle".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "TrackedItemDetailTitle"];


        }

        public static String ToastSectionTitle(string modelType)
        {
            // The suffix is appended exactly as written, with no trimming or case change.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ToastSectionTitle"];


        }

        public static String UsersController_AllUsers_AllOrganisations(string modelType)
        {
            // Underscores in the suffix are kept, so "Abc" gives
            // "AbcUsersController_AllUsers_AllOrganisations".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "UsersController_AllUsers_AllOrganisations"];


        }

        public static String ToastErrorSectionSave(string modelType)
        {
            // "Abc" yields "AbcToastErrorSectionSave".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ToastErrorSectionSave"];


        }

        public static String NoQuestionsInSection(string modelType)
        {
            // Blank input reads Default's name plus "NoQuestionsInSection".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "NoQuestionsInSection"];


        }

        public static String PleaseSelect(string modelType)
        {
            // "Abc" yields "AbcPleaseSelect".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "PleaseSelect"];


        }

        public static String QuestionnaireList(string modelType)
        {
            // QuestionnaireList, QuestionnaireName and QuestionnaireEdit differ only in their last
            // word, and each builds its own key from the same prefix.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "QuestionnaireList"];


        }

        public static String QuestionnaireName(string modelType)
        {
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "QuestionnaireName"];


        }

        public static String QuestionnaireEdit(string modelType)
        {
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "QuestionnaireEdit"];


        }

        public static String OrganisationQuestionnaireAssignment(string modelType)
        {
            // "Abc" yields "AbcOrganisationQuestionnaireAssignment".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "OrganisationQuestionnaireAssignment"];


        }

        public static String ExportData(string modelType)
        {
            // ExportData and DataExportList are separate entries, read as "AbcExportData" and
            // "AbcDataExportList" for "Abc".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ExportData"];


        }

        public static String SelectFile(string modelType)
        {
            // Blank input reads Default's name plus "SelectFile".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "SelectFile"];


        }

        public static String ToastSuccessSurveyDeleted(string modelType)
        {
            // "Abc" yields "AbcToastSuccessSurveyDeleted".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ToastSuccessSurveyDeleted"];


        }

        public static String ImageForSection(string modelType)
        {
            // "Abc" yields "AbcImageForSection".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ImageForSection"];


        }

        public static String Reports(string modelType)
        {
            // The one-word suffix "Reports" still gets a prefix, for example "AbcReports".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "Reports"];


        }

        public static String AssignmentDialogueTitle(string modelType)
        {
            // AssignmentDialogueTitle and AssignmentDialogueInfo, further down, are separate keys
            // for each prefix.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AssignmentDialogueTitle"];


        }

        public static String ErrorChartDataForQuestion(string modelType)
        {
            // "Abc" yields "AbcErrorChartDataForQuestion".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorChartDataForQuestion"];


        }

        public static String ErrorRequiredEndDateTime(string modelType)
        {
            // Null modelType reads Default's name plus "ErrorRequiredEndDateTime".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorRequiredEndDateTime"];


        }

        public static String ErrorGetDataExports(string modelType)
        {
            // "Abc" yields "AbcErrorGetDataExports".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorGetDataExports"];


        }

        public static String ErrorSectionQuestions(string modelType)
        {
            // "Abc" yields "AbcErrorSectionQuestions".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorSectionQuestions"];


        }

        public static String ErrorMappingTypeToSurvey(string modelType)
        {
            // "Abc" yields "AbcErrorMappingTypeToSurvey", the shorter of the two mapping-error
            // keys.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorMappingTypeToSurvey"];


        }

        public static String ChooseMinimumMobileAppVersion(string modelType)
        {
            // "Abc" yields "AbcChooseMinimumMobileAppVersion".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ChooseMinimumMobileAppVersion"];


        }

        public static String AssignmentDeleteMappingError(string modelType)
        {
            // "Abc" yields "AbcAssignmentDeleteMappingError".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AssignmentDeleteMappingError"];


        }

        public static String SectionCondition2Question(string modelType)
        {
            // The digit is part of the literal, so "Abc" gives "AbcSectionCondition2Question",
            // distinct from the SectionCondition1Question key in the other partial file.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "SectionCondition2Question"];


        }

        public static String ErrorRequiredDescription(string modelType)
        {
            // Blank input reads Default's name plus "ErrorRequiredDescription".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorRequiredDescription"];


        }

        public static String AssignmentUserWardSelectError(string modelType)
        {
            // "Abc" yields "AbcAssignmentUserWardSelectError".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AssignmentUserWardSelectError"];


        }

        public static String AnswerTypeCreate(string modelType)
        {
            // "Abc" yields "AbcAnswerTypeCreate".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AnswerTypeCreate"];


        }

        public static String AssignmentDialogueInfo(string modelType)
        {
            // "Abc" yields "AbcAssignmentDialogueInfo".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "AssignmentDialogueInfo"];


        }

        public static String IsClonable(string modelType)
        {
            // The suffix is spelled "IsClonable", and the key uses that spelling exactly.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "IsClonable"];


        }

        public static String ErrorGeneratingRandomAssignmentNoTypes(string modelType)
        {
            // "Abc" yields "AbcErrorGeneratingRandomAssignmentNoTypes".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorGeneratingRandomAssignmentNoTypes"];


        }

        public static String ErrorUpdateAnswerTypeValues(string modelType)
        {
            // "Abc" yields "AbcErrorUpdateAnswerTypeValues".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorUpdateAnswerTypeValues"];


        }

        public static String RoleModelMenuHeading(string modelType)
        {
            // "Abc" yields "AbcRoleModelMenuHeading".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "RoleModelMenuHeading"];


        }

        public static String HasBeenSaved(string modelType)
        {
            // Blank input reads Default's name plus "HasBeenSaved".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "HasBeenSaved"];


        }

        public static String ErrorUpdateDataReviewState(string modelType)
        {
            // "Abc" yields "AbcErrorUpdateDataReviewState".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorUpdateDataReviewState"];


        }

        public static String ToastErrorTrackedItemNotUpdated(string modelType)
        {
            // "Abc" yields "AbcToastErrorTrackedItemNotUpdated".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ToastErrorTrackedItemNotUpdated"];


        }

        public static String Greeting(string modelType)
        {
            // "Abc" yields "AbcGreeting"; the text is returned as stored.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "Greeting"];


        }

        public static String ErrorValidationAnswerTypeValueCount(string modelType)
        {
            // This key lacks the "Title" ending of the similar helper above, for example
            // "AbcErrorValidationAnswerTypeValueCount".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorValidationAnswerTypeValueCount"];


        }

        public static String ToastSuccessDeleteMapping(string modelType)
        {
            // "Abc" yields "AbcToastSuccessDeleteMapping".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ToastSuccessDeleteMapping"];


        }

        public static String QuestionnaireMobileAppVersion(string modelType)
        {
            // "Abc" yields "AbcQuestionnaireMobileAppVersion", separate from the
            // ChooseMinimumMobileAppVersion key.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "QuestionnaireMobileAppVersion"];


        }

        public static String UserEmail(string modelType)
        {
            // "Abc" yields "AbcUserEmail".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "UserEmail"];


        }

        public static String OrganisationParent(string modelType)
        {
            // "Abc" yields "AbcOrganisationParent".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "OrganisationParent"];


        }

        public static String ErrorValidationAnswerTypeSystemType(string modelType)
        {
            // "Abc" yields "AbcErrorValidationAnswerTypeSystemType".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "ErrorValidationAnswerTypeSystemType"];


        }

        public static String DeleteDropInstructions(string modelType)
        {
            // "Abc" yields "AbcDeleteDropInstructions".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "DeleteDropInstructions"];


        }

        public static String Description(string modelType)
        {
            // The generic suffix "Description" still gets a prefix, so it does not share a key
            // with ErrorRequiredDescription for the same modelType.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "Description"];


        }

        public static String SectionGroupEdit(string modelType)
        {
            // SectionGroupEdit, SectionGroupName and SectionGroupList differ only in their last
            // word and read separate keys.
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "SectionGroupEdit"];


        }

        public static String SectionGroupName(string modelType)
        {
            // "Abc" yields "AbcSectionGroupName".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "SectionGroupName"];


        }

        public static String SectionGroupList(string modelType)
        {
            // Blank input reads Default's name plus "SectionGroupList", and "Abc" reads
            // "AbcSectionGroupList".
            return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), ModelTypeEnum.Default) : modelType) + "SectionGroupList"];


        }
    }
}
