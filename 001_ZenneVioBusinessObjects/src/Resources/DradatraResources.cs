/*
 * Looks up display strings by model type and message name in one static dictionary that is built
 * once. The static constructor fills ResourceValues from GetResourceValues, and after that every
 * public accessor only reads it. Each accessor builds its key from the caller's model type, or
 * from the name of the Default model-type member when the argument is null, empty or whitespace,
 * and appends its own name through nameof. A lookup succeeds only if the dictionary holds an entry
 * for that exact model-type-and-message combination.
 */
using ModelTypeEnum = ZenneVio.Infrastructure.Enumerations.OrganisationModelType;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.Resources
{
    public partial class DradatraResources
    {
        /// <summary>
        /// The runtime runs this static constructor once, before the first accessor call, even when
        /// several threads make that first call at the same time. If GetResourceValues throws here,
        /// the type fails to initialize and later accessor calls throw TypeInitializationException
        /// instead of retrying the load.
        /// </summary>
        static DradatraResources()
        {
            // Accessors index ResourceValues without a null check, so this assignment must leave a
            // non-null dictionary. If it were null, every accessor call would throw
            // NullReferenceException.
            ResourceValues = GetResourceValues();
        }

        /// <summary>
        /// All accessors read this one dictionary, so its contents decide the result for every
        /// model type at once. The setter is private, and nothing here writes to it except the
        /// static constructor.
        /// </summary>
        private static IDictionary<string, string> ResourceValues { get; set; }


        /// <summary>
        /// Worked key construction: QuestionnaireResponseTarget(null), ("") and ("  ") all look up
        /// "DefaultQuestionnaireResponseTarget", while ("X") looks up
        /// "XQuestionnaireResponseTarget". The model type is used as given and is not trimmed, so "
        /// X" produces the different key " XQuestionnaireResponseTarget". A key that is absent
        /// throws KeyNotFoundException, and nothing falls back to the Default entry when a specific
        /// model type has no entry.
        /// </summary>
        public static string QuestionnaireResponseTarget(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(QuestionnaireResponseTarget)];
        /// <summary>
        /// The suffix comes from nameof, so renaming this method (for example to FailedLogin)
        /// changes its key to "…FailedLogin". The dictionary keys must be renamed to match, or
        /// every call throws.
        /// </summary>
        public static string InvalidLoginAttempt(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(InvalidLoginAttempt)];
        public static string SectionQuestionsHeading(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(SectionQuestionsHeading)];
        public static string NoAnswerData(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(NoAnswerData)];
        public static string SectionList(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(SectionList)];
        /// <summary>
        /// Keys are joined with no separator, so each key is unique only as a whole string. For
        /// example, a model type "AB" with message "C" and a model type "A" with message "BC" would
        /// both map to the key "ABC".
        /// </summary>
        public static string SectionName(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(SectionName)];
        public static string SectionEdit(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(SectionEdit)];
        public static string SectionType(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(SectionType)];
        public static string AssignmentTabTitle(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AssignmentTabTitle)];
        /// <summary>
        /// Long names follow the same plain concatenation: ToastErrorAnswerTypeValuesNotUpdated("")
        /// looks up "DefaultToastErrorAnswerTypeValuesNotUpdated".
        /// </summary>
        public static string ToastErrorAnswerTypeValuesNotUpdated(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastErrorAnswerTypeValuesNotUpdated)];
        public static string SelectTrackedItemTypeDefault(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(SelectTrackedItemTypeDefault)];
        public static string RequireConfirmedEmail(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(RequireConfirmedEmail)];
        public static string IterationId(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(IterationId)];
        public static string ErrorValidationAnswerTypeMinimumAnswers(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorValidationAnswerTypeMinimumAnswers)];
        public static string ErrorGetAnswerTypeValuesForAnswerType(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorGetAnswerTypeValuesForAnswerType)];
        public static string ToastErrorQuestionnaireSectionsNotUpdated(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastErrorQuestionnaireSectionsNotUpdated)];
        public static string AssignmentSelectImportTypeSurveyError(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AssignmentSelectImportTypeSurveyError)];
        public static string ReviewData(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ReviewData)];
        /// <summary>
        /// ImportData and ReviewData share the ending "Data", but lookup is an exact key match, not
        /// a prefix or suffix search. "XImportData" and "XReviewData" are therefore separate
        /// entries.
        /// </summary>
        public static string ImportData(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ImportData)];
        public static string OrganisationEdit(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(OrganisationEdit)];
        public static string OrganisationName(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(OrganisationName)];
        public static string OrganisationList(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(OrganisationList)];
        public static string AnswerTypeValueHover(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AnswerTypeValueHover)];
        /// <summary>
        /// Nothing is cached per model type. Each call does one string concatenation and one
        /// dictionary lookup, so repeated calls with the same argument repeat that work.
        /// </summary>
        public static string AllOrganisations(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AllOrganisations)];
        public static string QuestionnaireSectionInstructions(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(QuestionnaireSectionInstructions)];
        public static string ResetPassword(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ResetPassword)];
        public static string ToastSuccessReviewStateUpdated(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastSuccessReviewStateUpdated)];
        public static string AnswerTypeMaxValue(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AnswerTypeMaxValue)];
        public static string ErrorValidationAnswerTypeHtmlValueReportingTypeTitle(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorValidationAnswerTypeHtmlValueReportingTypeTitle)];
        public static string DataExportEndDate(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(DataExportEndDate)];
        public static string SetPassword(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(SetPassword)];
        public static string ErrorAssignOrganisationToQuestionnaire(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorAssignOrganisationToQuestionnaire)];
        public static string ErrorValidationAnswerTypeHtmlValueReportingType(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorValidationAnswerTypeHtmlValueReportingType)];
        public static string DragToChangeOrder(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(DragToChangeOrder)];
        public static string WardName(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(WardName)];
        /// <summary>
        /// Whether "x" and "X" resolve to the same entry depends on the comparer the dictionary was
        /// built with. This method passes the model type through unchanged and does no case
        /// handling of its own.
        /// </summary>
        public static string Organisation(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(Organisation)];
        public static string ToastSuccessRandomizerAssignment(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastSuccessRandomizerAssignment)];
        public static string QuestionnaireRequiresDataReview(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(QuestionnaireRequiresDataReview)];
        public static string QuestionnaireSections(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(QuestionnaireSections)];
        /// <summary>
        /// The fallback prefix is the compile-time name of ModelTypeEnum.Default, not its numeric
        /// value. Renaming that enum member changes the prefix for every blank-argument call to
        /// every accessor, and the Default-prefixed keys would then have to be renamed as well.
        /// </summary>
        public static string Assign(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(Assign)];

        public static string SectionGroupCreate(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(SectionGroupCreate)];
        public static string Filter(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(Filter)];
        public static string AssignmentDragDropSuccess(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AssignmentDragDropSuccess)];
        /// <summary>
        /// The parameter is a plain string, not the enum. Any text compiles, including text that
        /// matches no OrganisationModelType member, and a mismatch shows up only as a failed lookup
        /// at run time.
        /// </summary>
        public static string HasBeenUpdated(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(HasBeenUpdated)];
        public static string ErrorValidationQuestionnaireTimeframeTitle(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorValidationQuestionnaireTimeframeTitle)];
        public static string ErrorGetAnswerType(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorGetAnswerType)];
        public static string NoSectionsInGroup(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(NoSectionsInGroup)];
        /// <summary>
        /// The blank check also covers null. Without it, Delete(null) would concatenate to the key
        /// "Delete" with no prefix, rather than to "DefaultDelete".
        /// </summary>
        public static string Delete(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(Delete)];
        public static string ErrorValidationAnswerTypeNumberMinMaxRange(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorValidationAnswerTypeNumberMinMaxRange)];
        public static string AnswerTypeEnabled(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AnswerTypeEnabled)];

            /// <summary>
            ///  Questionnaire has failed validation due to the Questionnaire Start Date and End Date time-frame check.
            /// </summary>
            public static string ErrorValidationQuestionnaireTimeframe(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorValidationQuestionnaireTimeframe)];
        /// <summary>
        /// Accessors share no state apart from the dictionary and do not depend on each other. Once
        /// the static constructor has run, they can be called in any order and any number of times.
        /// </summary>
        public static string ErrorQuestionnaireAnswers(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorQuestionnaireAnswers)];
        public static string AssignmentDragDropInstructions(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AssignmentDragDropInstructions)];

        public static string ErrorRequiredStartDateTime(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorRequiredStartDateTime)];
        /// <summary>
        /// Traced: ErrorDeleteSectionGroup("X") looks up "XErrorDeleteSectionGroup", and
        /// ErrorDeleteSectionGroup(" ") looks up "DefaultErrorDeleteSectionGroup".
        /// </summary>
        public static string ErrorDeleteSectionGroup(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorDeleteSectionGroup)];

        /// <summary>
        /// Error for the Questionnaire page, for when Section is not deleted.
        /// </summary>
        public static string ToastErrorSectionDeleted(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastErrorSectionDeleted)];
        /// <summary>
        /// Every accessor repeats the whole key expression instead of sharing a helper. Any change
        /// to the key rule, such as adding a separator or trimming the model type, has to be made
        /// in each accessor and matched in the dictionary keys.
        /// </summary>
        public static string ForgotPasswordConfirmationTitle(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ForgotPasswordConfirmationTitle)];

        /// <summary>
        /// Error for the Assignment page, when Questionnaire is not found for the given questionnaire id
        /// </summary>
        public static string ToastErrorQuestionnaireNotFound(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastErrorQuestionnaireNotFound)];
        /// <summary>
        /// The returned value is whatever string is stored under the key, with no formatting or
        /// substitution applied here.
        /// </summary>
        public static string ProfileUpdated(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ProfileUpdated)];
        public static string LoginBlurb(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(LoginBlurb)];

        public static string AssignmentImportDataHeading(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AssignmentImportDataHeading)];
        public static string UserFirstName(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(UserFirstName)];
        public static string Cancel(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(Cancel)];
        public static string ErrorGetQuestionnaireReviewData(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorGetQuestionnaireReviewData)];
        /// <summary>
        /// Section has the shortest message name here. Section("X") looks up exactly "XSection" and
        /// does not match longer keys such as "XSectionList" or "XSectionName".
        /// </summary>
        public static string Section(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(Section)];
        public static string ErrorBusinessObjectValidationFailed(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorBusinessObjectValidationFailed)];
        public static string ErrorValidationAnswerTypeBadIds(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorValidationAnswerTypeBadIds)];
        public static string Import(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(Import)];
        /// <summary>
        /// A stored empty or whitespace value is returned as it is. Only a missing key causes an
        /// exception; an empty value is not treated as absent and does not trigger the Default
        /// entry.
        /// </summary>
        public static string ImportNoData(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ImportNoData)];

        public static string ErrorCreateOrUpdateAnswerType(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorCreateOrUpdateAnswerType)];
        public static string ToastSuccessSectionQuestionsUpdated(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastSuccessSectionQuestionsUpdated)];
        public static string ToastSuccessWelcomeMessage(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastSuccessWelcomeMessage)];
        /// <summary>
        /// Because the key is built at call time, a missing entry is found only when this accessor
        /// is first called with that model type, not when the dictionary is loaded.
        /// </summary>
        public static string ErrorGetSectionGroup(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorGetSectionGroup)];
        public static string AssignmentIntroTitle(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(AssignmentIntroTitle)];
        public static string DataReviewBlurb(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(DataReviewBlurb)];
        public static string ToastErrorTrackedItemNotDeleted(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastErrorTrackedItemNotDeleted)];
        public static string ToastSuccessAssignment(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastSuccessAssignment)];
        public static string ErrorUserRole(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ErrorUserRole)];
        public static string ImportDescription(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ImportDescription)];
        public static string VerificationEmailSent(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(VerificationEmailSent)];
        /// <summary>
        /// A new message needs an accessor in this same form plus, at least, a "Default"-prefixed
        /// key named after the accessor (here "DefaultToastSuccessMapping"), so that calls with a
        /// blank model type resolve. Each supported model type that is passed in also needs its own
        /// prefixed key.
        /// </summary>
        public static string ToastSuccessMapping(string modelType) => ResourceValues[(string.IsNullOrWhiteSpace(modelType) ? nameof(ModelTypeEnum.Default) : modelType) + nameof(ToastSuccessMapping)];
    }
}
