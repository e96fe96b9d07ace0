/*
 * Each method here turns an organisation model type string into text by building a lookup key and
 * indexing ResourceValues with it. The key is the model type followed by a fixed suffix. When the
 * caller passes null, an empty string or only whitespace, the name of the Default member of
 * OrganisationModelType is used as the prefix instead. No method keeps state or caches anything,
 * so every call builds a new key and reads ResourceValues again, and the result reflects what that
 * collection holds at call time. The methods do not call one another and need no particular call
 * order.
 */
using ModelTypeEnum = ZenneVio.Infrastructure.Enumerations.OrganisationModelType;

namespace ZenneVio.BusinessObjects.Resources
{
    public partial class DradatraResources
    {
		#region Translations
		/// <summary>
		/// With modelType "Survey" the key is "SurveyAnswerTypeValueType", and with null, "" or "
		/// " it is "DefaultAnswerTypeValueType". The conditional is wrapped in parentheses inside
		/// the interpolation hole because C# would otherwise read its bare colon as the start of a
		/// format specifier, and the line would not compile.
		/// </summary>
		public static string AnswerTypeValueType(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AnswerTypeValueType"];
		/// <summary>
		/// ModelTypeEnum.Default.ToString() runs only on the blank branch, since the conditional
		/// operator evaluates just the branch it picks. For a named enum member, ToString yields
		/// the member name, so the fallback key here is "DefaultAbout".
		/// </summary>
		public static string About(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}About"];
		/// <summary>
		/// The argument is not checked against the enum. Any non-blank text becomes the prefix
		/// unchanged, so "xyz" gives "xyzQuestionnaireSelect", and whether that key resolves
		/// depends entirely on the entries in ResourceValues.
		/// </summary>
		public static string QuestionnaireSelect(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}QuestionnaireSelect"];
		/// <summary>
		/// Only wholly blank input falls back, and surrounding whitespace is not trimmed. " Survey"
		/// with a leading space therefore produces " SurveyTrackedItemLayer", a different key from
		/// "SurveyTrackedItemLayer".
		/// </summary>
		public static string TrackedItemLayer(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}TrackedItemLayer"];
		/// <summary>
		/// The suffix literal is separate from the method name. Renaming the method leaves the key
		/// as it is, while editing the literal changes which entry is read for every model type at
		/// once.
		/// </summary>
		public static string AnswerTypeDisplayForInProgressOnMobile(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AnswerTypeDisplayForInProgressOnMobile"];
		/// <summary>
		/// No separator is placed between prefix and suffix. Model("Data") reads "DataModel", which
		/// is the same key any other member would produce if its prefix and suffix joined to that
		/// text.
		/// </summary>
		public static string Model(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}Model"];
		public static string Build(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}Build"];
		public static string Clone(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}Clone"];
		/// <summary>
		/// Close(null) and Close("Default") read the same entry, "DefaultClose", because the
		/// fallback prefix equals the text an explicit "Default" argument supplies.
		/// </summary>
		public static string Close(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}Close"];
		public static string Image(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}Image"];
		public static string Login(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}Login"];
		/// <summary>
		/// The whole suffix is used. For "Survey" this reads
		/// "SurveyErrorValidationAnswerTypeRequiresValidationTitle", while
		/// ErrorValidationAnswerTypeRequiresValidation below reads the same key without the
		/// trailing Title, so the two need separate entries.
		/// </summary>
		public static string ErrorValidationAnswerTypeRequiresValidationTitle(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorValidationAnswerTypeRequiresValidationTitle"];
		public static string Value(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}Value"];
		public static string ErrorValidationQuestionnaireDescription(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorValidationQuestionnaireDescription"];
		/// <summary>
		/// Start("Survey") reads "SurveyStart". StartLongitude and QuestionnaireStart build longer,
		/// distinct keys, so changing one of those entries leaves this one unaffected.
		/// </summary>
		public static string Start(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}Start"];
		public static string ErrorInsertingTrackedItemDetails(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorInsertingTrackedItemDetails"];
		/// <summary>
		/// ErrorValidationSectionQuestionIterationsTitle reuses this suffix inside a longer
		/// literal, but keys are compared whole, so "DefaultSectionQuestionIterations" is never
		/// matched by prefix.
		/// </summary>
		public static string SectionQuestionIterations(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}SectionQuestionIterations"];
		/// <summary>
		/// The digit belongs to the literal, giving "DefaultSectionCondition1Answer" for blank
		/// input. The condition-2 member differs from this one only in that digit.
		/// </summary>
		public static string SectionCondition1Answer(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}SectionCondition1Answer"];
		public static string ErrorDeleteQuestionnaire(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorDeleteQuestionnaire"];
		public static string RandomAssignment(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}RandomAssignment"];
		public static string UserRole(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}UserRole"];
		public static string AssignmentImportTabTitle(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AssignmentImportTabTitle"];
		public static string AssignmentMapsTo(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AssignmentMapsTo"];
		public static string ErrorGetSection(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorGetSection"];
		public static string StartLongitude(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}StartLongitude"];
		public static string QuestionnaireReadyForUse(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}QuestionnaireReadyForUse"];
		public static string LinkNotGenerated(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}LinkNotGenerated"];
		/// <summary>
		/// Every call allocates a new key string through interpolation before the lookup. Code that
		/// renders many rows rebuilds "SurveyActions" (or its equivalent) once per call rather than
		/// once overall.
		/// </summary>
		public static string Actions(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}Actions"];
		public static string AssignmentCountBridge(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AssignmentCountBridge"];
		public static string AssignmentExistingMappings(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AssignmentExistingMappings"];
		public static string ErrorCreateOrUpdateQuestionnaire(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorCreateOrUpdateQuestionnaire"];
		public static string ErrorGetOrganisation(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorGetOrganisation"];
		public static string ChooseAnswerType(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ChooseAnswerType"];
		public static string CreateUser(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}CreateUser"];
		/// <summary>
		/// For model type "Survey" the key is "SurveyOrganisationEnabled". The method returns
		/// display text only and does not read or report whether any organisation is enabled.
		/// </summary>
		public static string OrganisationEnabled(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}OrganisationEnabled"];
		public static string ErrorValidationSectionQuestionIterationsTitle(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorValidationSectionQuestionIterationsTitle"];
		public static string AssignmentHeader(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AssignmentHeader"];
		public static string ErrorUpdatingTrackedItemDetails(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorUpdatingTrackedItemDetails"];
		public static string AllCombined(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AllCombined"];
		public static string ImportDescriptionPlaceholder(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ImportDescriptionPlaceholder"];
		public static string UnweightedResults(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}UnweightedResults"];
		public static string ToggleMenu(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ToggleMenu"];
		public static string AnswerTypeSystemType(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AnswerTypeSystemType"];
		public static string ErrorGetGeographicArea(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorGetGeographicArea"];
		/// <summary>
		/// For blank input this reads "DefaultErrorGeneratingRandomAssignment".
		/// ErrorGeneratingRandomAssignmentNoData appends NoData to the same suffix and is a
		/// separate entry.
		/// </summary>
		public static string ErrorGeneratingRandomAssignment(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorGeneratingRandomAssignment"];
		public static string ChildOrganisationNames(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ChildOrganisationNames"];
		public static string InvalidRecoveryCode(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}InvalidRecoveryCode"];
		public static string SectionEnableImages(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}SectionEnableImages"];
		public static string AnswerTypeMinRequiredAnswers(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AnswerTypeMinRequiredAnswers"];
		public static string CreateNew(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}CreateNew"];
		/// <summary>
		/// A tab or newline-only argument counts as whitespace for string.IsNullOrWhiteSpace, so
		/// "\t" also resolves to "DefaultToastWarningAutoCompleteSearch".
		/// </summary>
		public static string ToastWarningAutoCompleteSearch(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ToastWarningAutoCompleteSearch"];
		public static string ErrorGeneratingRandomAssignmentNoData(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorGeneratingRandomAssignmentNoData"];
		public static string AssignmentMappingCreateError(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AssignmentMappingCreateError"];
		public static string ToastErrorSectionGroupDeleted(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ToastErrorSectionGroupDeleted"];
		public static string AssignmentExistingHeading(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AssignmentExistingHeading"];
		public static string PasswordChanged(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}PasswordChanged"];
		public static string ExternalLoginAdded(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ExternalLoginAdded"];
		/// <summary>
		/// Case is passed through unchanged. "survey" builds
		/// "surveySectionMinimumQuestionsToAnswer", which differs from the "Survey" key, and
		/// whether both find one entry depends on how ResourceValues compares keys.
		/// </summary>
		public static string SectionMinimumQuestionsToAnswer(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}SectionMinimumQuestionsToAnswer"];
		public static string AnswerTypeRequiresValidation(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AnswerTypeRequiresValidation"];
		public static string AnswerTypeEdit(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AnswerTypeEdit"];
		public static string AnswerTypeList(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AnswerTypeList"];
		public static string ImportNew(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ImportNew"];
		public static string QuestionnaireBuildEndSectionTitle(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}QuestionnaireBuildEndSectionTitle"];
		public static string ErrorStateQuestionnaire(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorStateQuestionnaire"];
		public static string NoListItems(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}NoListItems"];
		public static string ToastErrorGetReportData(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ToastErrorGetReportData"];
		public static string AnswerTypeMinValue(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AnswerTypeMinValue"];
		/// <summary>
		/// This reads the same key as ErrorValidationAnswerTypeRequiresValidationTitle minus the
		/// Title ending, for example "DefaultErrorValidationAnswerTypeRequiresValidation".
		/// </summary>
		public static string ErrorValidationAnswerTypeRequiresValidation(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorValidationAnswerTypeRequiresValidation"];
		public static string InvalidVerificationCode(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}InvalidVerificationCode"];
		public static string ToastErrorSectionQuestionsNotUpdated(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ToastErrorSectionQuestionsNotUpdated"];
		public static string ErrorCreateOrUpdateSection(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorCreateOrUpdateSection"];
		public static string QuestionnaireCreate(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}QuestionnaireCreate"];
		public static string OrganisationQuestionnaireAssignmentTitle(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}OrganisationQuestionnaireAssignmentTitle"];
		public static string ErrorGetImportWardsList(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorGetImportWardsList"];
		public static string AliasForValuePlaceholder(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}AliasForValuePlaceholder"];
		public static string ErrorAssignableUsersList(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorAssignableUsersList"];
		public static string ToastInfoGettingReportData(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ToastInfoGettingReportData"];
		public static string ErrorUserSurname(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorUserSurname"];
		public static string ErrorProcessingRequest(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorProcessingRequest"];
		public static string ErrorDeleteUser(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorDeleteUser"];
		public static string ToastTrackedItemLocationChanged(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ToastTrackedItemLocationChanged"];
		/// <summary>
		/// Like every member here, the return value is exactly what ResourceValues yields for the
		/// key, with no formatting or placeholder filling. Blank input reads
		/// "DefaultErrorLogUserActivity".
		/// </summary>
		public static string ErrorLogUserActivity(string modelType) => ResourceValues[$"{(string.IsNullOrWhiteSpace(modelType) ? ModelTypeEnum.Default.ToString() : modelType)}ErrorLogUserActivity"];
		#endregion
	}
}
