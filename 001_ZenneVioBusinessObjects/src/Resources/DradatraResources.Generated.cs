/*
 * Looks up display text keyed by organisation model type, so one logical entry can hold a separate
 * value per model type. Every method joins a prefix to its own fixed suffix and returns whatever
 * the shared ResourceValues member holds under that combined key. The prefix is the caller's
 * modelType when it has any non-whitespace character. Otherwise it is the name of the
 * OrganisationModelType member whose underlying value is zero. The methods keep no state, take no
 * part in each other's work and need no call order; ResourceValues is the only data they share,
 * and they only read it.
 */
namespace ZenneVio.BusinessObjects.Resources
{
	using System;
	using ModelTypeEnum = ZenneVio.Infrastructure.Enumerations.OrganisationModelType;

	/// <summary>
	/// Generated class for the resource entries
	/// </summary>
	public partial class DradatraResources
	{
//AutomationCodeStart
		public static string EndLatitude(string modelType)
		{
			// The conditional chooses the prefix. Non-blank input is used verbatim, so "Alpha"
			// gives the key "AlphaEndLatitude". Null, "" or whitespace-only input is replaced by
			// Enum.GetName of default(ModelTypeEnum), the member with value zero. Non-blank input
			// is not trimmed: " Alpha" keeps its leading space and gives " AlphaEndLatitude".
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "EndLatitude"];
		}

		/// <summary>
		/// Keys are built by plain concatenation with no separator, so a key does not record where
		/// the prefix ends. Two different prefix and suffix pairs that spell the same text reach
		/// the same entry.
		/// </summary>
		public static string ErrorQuestionnaireSections(string modelType)
		{
			// Enum.GetName is called again on every blank-argument call; the default member's name
			// is not cached in a field.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorQuestionnaireSections"];
		}

		/// <summary>
		/// If ModelTypeEnum had no member with value zero, Enum.GetName would return null.
		/// Concatenating null with a string yields just the suffix, so a blank argument would then
		/// look up the bare key "AssignmentAllocationError".
		/// </summary>
		public static string AssignmentAllocationError(string modelType)
		{
			// A non-blank modelType is not checked against ModelTypeEnum, so a value naming no
			// member is still used as the prefix. For example, "Unknown" gives
			// "UnknownAssignmentAllocationError".
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AssignmentAllocationError"];
		}

		/// <summary>
		/// Like every accessor here, it returns the stored value exactly, with no formatting,
		/// placeholder substitution or null handling of its own.
		/// </summary>
		public static string QuestionnaireUsageNotes(string modelType)
		{
			// string.IsNullOrWhiteSpace treats tabs and newlines as blank, so an argument of "\t"
			// takes the default-member prefix just as null does.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "QuestionnaireUsageNotes"];
		}

		/// <summary>
		/// Static and stateless, so concurrent callers share only ResourceValues, which this method
		/// reads and never writes.
		/// </summary>
		public static string AssignmentTitle(string modelType)
		{
			// Exactly one lookup is made. If a non-blank modelType has no entry ending in
			// "AssignmentTitle", nothing here retries with the default prefix.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AssignmentTitle"];
		}

		public static string ChooseSystemType(string modelType)
		{
			// A null argument composes the zero-valued member's name followed by
			// "ChooseSystemType".
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ChooseSystemType"];
		}

		/// <summary>
		/// The key text comes from the string literal, not from the method name. Renaming the
		/// method leaves the key unchanged, and renaming the stored entry means editing the
		/// literal.
		/// </summary>
		public static string Ungrouped(string modelType)
		{
			// The default prefix is applied only for blank input. An explicit modelType equal to
			// the default member's name gives the same key as passing null.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "Ungrouped"];
		}

		public static string ErrorSelectedOrganisation(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorSelectedOrganisation"];
		}

		public static string DataReview(string modelType)
		{
			// Two calls with "Alpha" and "Beta" compose "AlphaDataReview" and "BetaDataReview",
			// which are separate entries that may hold different text.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "DataReview"];
		}

		public static string AssignmentBlurb(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AssignmentBlurb"];
		}

		public static string ErrorValidationAnswerTypeBadIdsTitle(string modelType)
		{
			// Long suffixes are joined the same way as short ones. With "Alpha" the key is
			// "AlphaErrorValidationAnswerTypeBadIdsTitle".
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorValidationAnswerTypeBadIdsTitle"];
		}

		public static string ToastSuccessSectionSave(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ToastSuccessSectionSave"];
		}

		public static string ToastErrorAnswerTypeRequired(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ToastErrorAnswerTypeRequired"];
		}

		public static string ErrorOrganisationDescription(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorOrganisationDescription"];
		}

		public static string NotAnUpdate(string modelType)
		{
			// The suffix is used with its original casing, so the key ends in "NotAnUpdate"
			// exactly as written.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "NotAnUpdate"];
		}

		public static string ErrorOrganisationName(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorOrganisationName"];
		}

		public static string ErrorValidationAnswerTypeSystemTypeTitle(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorValidationAnswerTypeSystemTypeTitle"];
		}

		public static string AssignmentLocations(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AssignmentLocations"];
		}

		public static string QuestionText(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "QuestionText"];
		}

		public static string ToastSurveyCloning(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ToastSurveyCloning"];
		}

		public static string ErrorGetOrganisationsAndQuestionnairesForAssignment(string modelType)
		{
			// Suffix length has no bearing on the lookup. This long literal is appended in full
			// after the prefix.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorGetOrganisationsAndQuestionnairesForAssignment"];
		}

		public static string UserAPIEnabled(string modelType)
		{
			// The upper-case run "API" stays as written in the key; whether a differently cased
			// key would match depends on ResourceValues.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "UserAPIEnabled"];
		}

		/// <summary>
		/// Pairs by suffix with EndLatitude. Both use the same prefix rule, so for one modelType
		/// they read entries that differ only after the prefix.
		/// </summary>
		public static string StartLatitude(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "StartLatitude"];
		}

		public static string ErrorValidationAnswerTypeDescriptionLengthTitle(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorValidationAnswerTypeDescriptionLengthTitle"];
		}

		public static string WeightedResults(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "WeightedResults"];
		}

		public static string ToastSuccessImportDeleted(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ToastSuccessImportDeleted"];
		}

		public static string RoleModelMenuListTitle(string modelType)
		{
			// Shares its prefix rule with RoleModelMenuListHeading. The two differ only in the
			// final suffix word, giving distinct keys for the same modelType.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "RoleModelMenuListTitle"];
		}

		public static string NoHeaderData(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "NoHeaderData"];
		}

		public static string ConfirmEmailTitle(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ConfirmEmailTitle"];
		}

		public static string ConfirmDeleteBlurb(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ConfirmDeleteBlurb"];
		}

		public static string AccessDenied(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AccessDenied"];
		}

		public static string ViewUsers(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ViewUsers"];
		}

		public static string ConfirmDeleteTitle(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ConfirmDeleteTitle"];
		}

		public static string AnswerTypeValidationContextType(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AnswerTypeValidationContextType"];
		}

		public static string ToastSurveyTitle(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ToastSurveyTitle"];
		}

		public static string YourDashboard(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "YourDashboard"];
		}

		public static string ErrorQuestionnaireHydrateBuildModel(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorQuestionnaireHydrateBuildModel"];
		}

		public static string ErrorMaxLength150(string modelType)
		{
			// The number 150 is only part of the key text. No length is measured or enforced here;
			// the method returns the stored text for "<prefix>ErrorMaxLength150".
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorMaxLength150"];
		}

		public static string ErrorMaxLength250(string modelType)
		{
			// As with ErrorMaxLength150, the 250 is key text only. Changing the literal points the
			// method at a different entry and changes no limit.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorMaxLength250"];
		}

		public static string QuestionInfoUri(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "QuestionInfoUri"];
		}

		public static string ErrorValidationAnswerTypeMandatoryMinimumAnswersTitle(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorValidationAnswerTypeMandatoryMinimumAnswersTitle"];
		}

		public static string AddMapping(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AddMapping"];
		}

		public static string PlaceholderDateOnly(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "PlaceholderDateOnly"];
		}

		public static string RoleModelMenuListHeading(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "RoleModelMenuListHeading"];
		}

		public static string ErrorDeleteAnswerType(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorDeleteAnswerType"];
		}

		public static string AssignmentMappingExistsError(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AssignmentMappingExistsError"];
		}

		public static string OrganisationModelType(string modelType)
		{
			// The suffix spells the enum's type name but is a literal, not typeof output. Renaming
			// ModelTypeEnum's target type would change the fallback prefix but not this suffix.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "OrganisationModelType"];
		}

		public static string ErrorValidationAnswerTypeMinimumAnswersTitle(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorValidationAnswerTypeMinimumAnswersTitle"];
		}

		public static string ProductName(string modelType)
		{
			// With a blank argument this returns the default model type's entry. With a given
			// modelType it returns that type's own entry and has no fallback.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ProductName"];
		}

		public static string ChangePassword(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ChangePassword"];
		}

		public static string AssignmentDialogueWarning(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AssignmentDialogueWarning"];
		}

		public static string TrackedItemCountTitle(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "TrackedItemCountTitle"];
		}

		public static string ErrorValidationAnswerTypeMandatoryMinimumAnswers(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorValidationAnswerTypeMandatoryMinimumAnswers"];
		}

		public static string AddNewValue(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AddNewValue"];
		}

		public static string ModelCodeKey(string modelType)
		{
			// Builds its key the same way as every other accessor, with no special handling for
			// the word "Key" in its suffix.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ModelCodeKey"];
		}

		public static string TrackedItemDetailDefault(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "TrackedItemDetailDefault"];
		}

		public static string Required(string modelType)
		{
			// A short suffix makes prefix and suffix easy to run together. For example, modelType
			// "AlphaError" with "Required" gives "AlphaErrorRequired", the same text a different
			// split would produce.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "Required"];
		}

		public static string ErrorGetAnswersAsTrackedItems(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorGetAnswersAsTrackedItems"];
		}

		public static string AssignmentExistingMapping(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AssignmentExistingMapping"];
		}

		public static string IsCrossOrganisation(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "IsCrossOrganisation"];
		}

		public static string CouldNotFind(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "CouldNotFind"];
		}

		public static string ErrorRequiredResponseTarget(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorRequiredResponseTarget"];
		}

		public static string SectionReportToLCS(string modelType)
		{
			// The trailing upper-case letters of "SectionReportToLCS" are appended unchanged after
			// the prefix.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "SectionReportToLCS"];
		}

		public static string ToastSuccessTrackedItemUpdated(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ToastSuccessTrackedItemUpdated"];
		}

		public static string ToastSuccessQuestionnaireSectionsUpdated(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ToastSuccessQuestionnaireSectionsUpdated"];
		}

		public static string AnswerTypeValueCreate(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AnswerTypeValueCreate"];
		}

		public static string SectionGroupEnabled(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "SectionGroupEnabled"];
		}

		public static string PasswordResetEmailInstruction(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "PasswordResetEmailInstruction"];
		}

		public static string RequestId(string modelType)
		{
			// The result is whatever string ResourceValues holds for "<prefix>RequestId". It is
			// not an identifier generated here.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "RequestId"];
		}

		public static string ErrorDeleteOrganisation(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorDeleteOrganisation"];
		}

		public static string ErrorSetRoleModelMenu(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorSetRoleModelMenu"];
		}

		public static string SuccessEditAnswerType(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "SuccessEditAnswerType"];
		}

		public static string ErrorGetUser(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorGetUser"];
		}

		public static string DataExportNoData(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "DataExportNoData"];
		}

		public static string ErrorHydrateReportsViewModel(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorHydrateReportsViewModel"];
		}

		public static string ErrorUserFirstName(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ErrorUserFirstName"];
		}

		public static string SendResetPasswordEmail(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "SendResetPasswordEmail"];
		}

		public static string ChooseValidationContextType(string modelType)
		{
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "ChooseValidationContextType"];
		}

		public static string End(string modelType)
		{
			// With "Alpha" this reads "AlphaEnd". That key differs from EndLatitude's
			// "AlphaEndLatitude" because the full concatenated text is the key, not its leading
			// part.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "End"];
		}

		public static string Add(string modelType)
		{
			// "Add" is a leading part of the AddMapping and AddNewValue suffixes. Each method
			// still reads only its own complete key, so "AlphaAdd" never returns "AlphaAddMapping"
			// text.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "Add"];
		}

		public static string Error(string modelType)
		{
			// Many other accessors use suffixes that begin with "Error". This one reads only the
			// exact key "<prefix>Error" and is not a fallback for them.
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "Error"];
		}

		public static string AnswerTypeValueEdit(string modelType)
		{
			// Mirrors AnswerTypeValueCreate. For the same modelType the two keys differ only in
			// the last word, "Edit" versus "Create".
			return ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? Enum.GetName(typeof(ModelTypeEnum), default(ModelTypeEnum)) : modelType) + "AnswerTypeValueEdit"];
		}
//AutomationCodeEnd
	}
}
