/*
 * Holds the string and number constants shared across the application, grouped into nested static
 * classes by use. The groups cover configuration and cache keys, email tokens, MVC controller,
 * action and view names, route templates, policy and role names, queue and blob names, culture
 * tags, setting keys, MIME types, paging defaults and login error texts. Because each value is
 * const, it is copied into every consuming assembly at compile time, so changing a value here
 * means rebuilding every assembly that uses it. Values are matched exactly as written, so their
 * casing, spaces and punctuation matter as much as their words.
 */
namespace ZenneVio.Infrastructure.Constants
{
    public static class ApplicationConstants
    {

        /// <summary>
        /// Keys mix casing styles, e.g. EntityId holds "entityId" while QuestionnaireId holds
        /// "QuestionnaireId", and several member names differ from their values, so always use the
        /// member rather than retyping the string.
        /// </summary>
        public static class Keys
        {
            /// <summary>
            /// ASPNETCORE_ENVIRONMENT is the environment variable that ASP.NET Core reads to choose
            /// the hosting environment name, such as Development or Production.
            /// </summary>
            public const string ASPNetCoreEnvironment = "ASPNETCORE_ENVIRONMENT";
            public const string Assets = "Assets";
            public const string Azure = "Azure";
            public const string ZenneVio = "zennevio";
            public const string Bounds = "Bounds";
            public const string CertificateName = "CertificateName";
            public const string CertificatePassword = "CertificatePassword";
            public const string Child = "Child";
            public const string Cosmos = "Cosmos";
            public const string CountOfResults = "CountOfResults";
            public const string DefaultConnection = "DefaultConnection";
            public const string DevSupportEmail = "dev-support@survey-support.example";
            public const string EmailConfirmation = "EmailConfirmation";
            public const string Endpoint = "Endpoint";
            public const string EntityId = "entityId";
            public const string Error = "Error";
            public const string ExportTo = "ExportTo";
            public const string GoogleAPIKey = "GoogleAPIKey";
            public const string IdentityKey = "IdentityKey";
            public const string IdentitySettings = "IdentitySettings";
            public const string Key = "Key";
            public const string Location = "Location";
            public const string Logging = "Logging";
            public const string LoginProvider = "LoginProvider";
            public const string Loupe = "Loupe";
            public const string Message = "Message";
            /// <summary>
            /// The cache key values carry a ZenneVio prefix, e.g. MenuItemsCache holds
            /// "ZenneVioMenuItemsCache", unlike MenuKey, whose value is just "menu".
            /// </summary>
            public const string MenuItemsCache = "ZenneVioMenuItemsCache";
            public const string MenuKey = "menu";
            public const string NToastNotifyMessageTempData = "NToastNotify.Messages.TempDataKey";
            public const string OrganisationId = "OrganisationId";
            public const string OrganisationRoleModelMenuConfigCache = "ZenneVioOrgRoleModelMenuConfigCache";
            public const string Page = "Page";
            public const string PasswordReset = "PasswordReset";
            public const string PrimaryConfiguration = "PrimaryConfiguration";
            public const string QuestionnaireId = "QuestionnaireId";
            public const string Redis = "Redis";
            public const string RequestHost = "RequestHost";
            public const string ResourcesCache = "ZenneVioResourcesCache";
            public const string ReturnURL = "ReturnUrl";
            public const string RoleCache = "ZenneVioRoleCache";
            public const string SecondaryConfiguration = "SecondaryConfiguration";
            public const string SectionGroupId = "SectionGroupId";
            public const string SendGrid = "SendGrid";
            /// <summary>
            /// The SendGrid* values are token strings, each a word wrapped in double hyphens. Five
            /// of them share their word with a key in Settings, e.g. --registrationSubject-- and
            /// RegistrationSubject, while --callbackUrl--, --logo-- and --firstName-- have no such
            /// match.
            /// </summary>
            public const string SendGridCallbackUrl = "--callbackUrl--";
            public const string SendGridLogo = "--logo--";
            public const string SendGridPasswordResetSubject = "--passwordResetSubject--";
            public const string SendGridPointOfContact = "--pointOfContact--";
            public const string SendGridRegistrationSubject = "--registrationSubject--";
            public const string SendGridRegistrationText = "--registrationText--";
            public const string SendGridSignature = "--signature--";
            public const string SendGridFirstName = "--firstName--";
            public const string Success = "Success";
            /// <summary>
            /// SystemAdmin holds the same string as Roles.SystemAdministrator, "System
            /// Administrator"; the two are separate constants, so changing one does not change the
            /// other.
            /// </summary>
            public const string SystemAdmin = "System Administrator";
            public const string Terminologies = "Terminologies";
            public const string Title = "Title";
            public const string TotalRecords = "TotalRecords";
            public const string UpdatedItemName = "UpdatedItemName";
            public const string UriShortener = "UriShortener";
            public const string UserId = "UserId";
            public const string Username = "Username";
            public const string ViewModel = "ViewModel";
            public const string WebApp = "ZenneVio.Web.Admin";
            public const string WelcomeMessage = "Admin Welcome Message";
        }

        /// <summary>
        /// ContainerForSettings is all lowercase, as storage container names must be. The branding
        /// blob name contains slashes, which blob storage keeps as part of the name and shows as
        /// virtual folders.
        /// </summary>
        public static class BlobSettings
        {
            public const string ContainerForSettings = "settings";
            public const string BlobNameForOrganisationBranding = "surveys/branding/organisations";
        }
       public static class BlobTriggers
        {
            /// <summary>
            /// This is a path pattern with a {name} placeholder after the slash, not a literal blob
            /// name, so it cannot be used where a real blob name is expected.
            /// </summary>
            public const string SectionImageReorientation = "sectionimages/{name}";
        }
       public static class CacheDurations
        {
            /// <summary>
            /// The value carries no unit here; check how it is read before changing it.
            /// </summary>
            public const int MenuItems = 3;
        }

        public static class Components
        {
            /// <summary>
            /// These values carry a dotted prefix that the member names lack, so any lookup must
            /// use the full string.
            /// </summary>
            public const string GlobalJavascriptSettings = "DRADATRA.GlobalJavascriptSettings";
            public const string Menu = "DRADATRA.Menu";
            public const string NToastNotify = "NToastNotify";
        }

        /// <summary>
        /// Action names match MVC action method names used when building links and redirects;
        /// Build, Contact and Dashboard hold the same strings as the members of the same name in
        /// Views.
        /// </summary>
        public static class Actions
        {
            public const string Add = "Add";
            public const string Build = "Build";
            public const string Cancel = "Cancel";
            public const string Clone = "Clone";
            public const string ChangePassword = "ChangePassword";
            public const string Contact = "Contact";
            public const string Create = "Create";
            public const string Dashboard = "Dashboard";
            public const string Delete = "Delete";
            public const string Edit = "Edit";
            public const string EditWelcomeMessage = "EditWelcomeMessage";
            public const string Export = "Export";
            public const string First = "First";
            public const string ForgotPassword = "ForgotPassword";
            public const string GetAllRoleModels = "GetAllRoleModels";
            public const string GetTrackedItems = "GetTrackedItems";
            public const string Import = "Import";
            public const string Last = "Last";
            public const string List = "List";
            public const string Login = "Login";
            public const string Logout = "Logout";
            public const string MyAccount = "MyAccount";
            public const string Next = "Next";
            public const string Previous = "Previous";
            public const string Reports = "Reports";
            public const string Review = "Review";
            public const string SendResetPasswordLink = "SendResetPasswordLink";
            public const string SendWelcomeEmail = "SendWelcomeEmail";
            public const string SetPassword = "SetPassword";
            public const string SetRoleModelMenu = "SetRoleModelMenu";
            public const string Unauthorized = "Unauthorized";
            public const string UpdateState = "UpdateState";
            public const string Welcome = "Welcome";
        }

        /// <summary>
        /// Controller names leave out the Controller suffix, as MVC route values and URL helpers
        /// expect. Note that User holds "Users", not "User".
        /// </summary>
        public static class Controllers
        {
            public const string Account = "Account";
            public const string TrackedItem = "TrackedItem";
            public const string AnswerType = "AnswerType";
            public const string DataExport = "DataExport";
            public const string DataReview = "DataReview";
            public const string Home = "Home";
            public const string DataImport = "DataImport";
            public const string Manage = "Manage";
            public const string Organisation = "Organisation";
            public const string Questionnaire = "Questionnaire";
            public const string Randomizer = "Randomizer";
            public const string Report = "Report";
            public const string Request = "Request";
            public const string Section = "Section";
            public const string SectionGroup = "SectionGroup";
            public const string Settings = "Settings";
            public const string User = "Users";


        }
        /// <summary>
        /// Custom request header names with an X- prefix; HTTP compares header names without regard
        /// to case, so only the spelling matters.
        /// </summary>
        public static class HttpHeaders
        {
            public const string AssetsPartitionKey = "X-Partition-Key";
            public const string AssetsAPIKey = "X-API-Key";
        }
        /// <summary>
        /// Paths starting with a slash are site-absolute URLs, while the API and lowercase entries
        /// are relative route templates. In those templates, {name} segments bind to action
        /// parameters of the same name, and ASP.NET Core replaces [controller] and [action] with
        /// the current controller and action names.
        /// </summary>
        public static class Paths
        {
            public const string AccountAccessDenied = "/Account/AccessDenied";
            public const string AccountLogin = "/Account/Login";
            public const string AccountLogout = "/Account/Logout";
            public const string APIAddTrackedItemProperties = "addtrackeditemproperties";
            public const string APIController = "api/[controller]";
            public const string APIDeleteTrackedItem = "deletetrackedItem";
            public const string APIExplore = "explore";
            /// <summary>
            /// ASP.NET Core route matching ignores case, so mixed-case segments such as
            /// gettrackedItems still match a lowercase request. Renaming a {parameter} segment
            /// means renaming the matching action parameter as well.
            /// </summary>
            public const string APIGetTrackedItems = "gettrackedItems/{trackedItemLayer}/{questionnaireId}";
            public const string APIGetChartReportData = "chartdata/{questionId}";
            public const string APIGetLocations = "getlocations/{latitude}/{longitude}";
            public const string APIIteration = "iteration/{trackeditemId}/{iterationId}";
            public const string APILogin = "login";
            public const string APIQuestionnaireFull = "questionnairefull/{questionnaireId}";
            public const string APIQuestionnaireHeadlines = "questionnaireheadlines";
            public const string APIReceivedQuestionnaire = "receivedquestionnaire/{questionnaireId}";
            public const string APIRequestPasswordReset = "requestpasswordreset/{email}";
            public const string APISubmitAnswers = "submitanswers";
            public const string APITrackedItems = "tracked/{questionnaireId}/{latitude}/{longitude}/{top}";
            public const string APIUpdateAnswerTypeValues = "updateanswertypevalues";
            public const string APIUpdateTrackedItem = "updatetrackedItem";
            public const string APIUpdateQuestionnaireSections = "updatequestionnairesections";
            public const string APIUpdateSectionQuestions = "updatesectionquestions";
            public const string APIVerifyEmail = "verifyemail";
            public const string AssetLayers = "assetlayers";
            public const string Error = "error";
            public const string GetRandomizedAssignments = "getrandomizedassignments";
            public const string HomeError = "/Home/Error";
            public const string MVCControllerAction = "[controller]/[action]";
            public const string ReportIncompleteRandomizedAssignments = "reportincompleterandomizedassignments";
            public const string NotifyRandomizedAssignmentCompleted = "notifyrandomizedassignmentcompleted";
            /// <summary>
            /// Unlike the route templates, ReportImagePath uses a {0} composite format item, so it
            /// is filled through string.Format with the original image path as the query value.
            /// </summary>
            public const string ReportImagePath = "/Report/ReportImage/?originalPath={0}";
            public const string ReportConfigurations = "reportconfigurations";
            public const string ReportImports = "reportimports";
            public const string ReportPath = "/Surveys/userReport";
            public const string ReportResults = "reportresults";
            public const string ReportServer = "http://reports.example/ReportServer/";
            /// <summary>
            /// The leading ~ makes this a view path relative to the application root, which MVC
            /// uses directly instead of searching the usual view folders.
            /// </summary>
            public const string SharedLayoutPage = "~/Views/Shared/_Layout.cshtml";
            public const string ShouldCheckForRandomizedAssignments = "shouldcheckforrandomizedassignments";
            public const string UpdateReportConfig = "updatereportconfig";
        }

        /// <summary>
        /// Policy names contain no spaces, while the role names in Roles do, e.g.
        /// SystemAdministrator here and "System Administrator" there. As a result, a policy name
        /// matches a role name only for Superuser, which both classes spell identically.
        /// </summary>
        public static class Policies
        {
            public const string SystemAdministrator = "SystemAdministrator";
            public const string SystemAdministratorOrHigher = "SystemAdministratorOrHigher";
            public const string Superuser = "Superuser";
            public const string WebAndAPI = "WebAndAPI";
        }

        public static class QueueNames
        {
            /// <summary>
            /// The value is already lowercase and uses only letters and a hyphen, which storage
            /// queue names allow; QueueStorage.AddStringMessageToQueue also lowercases any name it
            /// is given.
            /// </summary>
            public const string SurveysAssets = "surveys-assets";
        }

        public static class Roles
        {
            /// <summary>
            /// Role names contain spaces and vary in case, e.g. "Organisation surveyor" has a
            /// lowercase s while "Organisation Administrator" does not, so copy them exactly.
            /// </summary>
            public const string OrganisationSurveyor = "Organisation surveyor";
            public const string Surveyor = "Surveyor";
            public const string OrganisationAdministrator = "Organisation Administrator";
            public const string SystemAdministrator = "System Administrator";
            public const string SuperUser = "Superuser";
        }

        public static class Cultures
        {
            /// <summary>
            /// Culture names take the language-region form used by CultureInfo; the Welsh entry is
            /// a neutral culture with no region part.
            /// </summary>
            public const string EnglishBritish = "en-GB";
            public const string EnglishUS = "en-US";
            public const string Welsh = "cy";
        }

        public static class EnvironmentVariables
        {
            /// <summary>
            /// These keys use the colon section separator of Microsoft.Extensions.Configuration, so
            /// "Azure:AzureStorageConnection" is the AzureStorageConnection entry under the Azure
            /// section, matching the AzureSettings property name. When set as an environment
            /// variable, the colon is usually written as a double underscore.
            /// </summary>
            public const string AzureStorageConnection = "Azure:AzureStorageConnection";
            public const string AzureImageOrientationConnectionString = "Azure:AzureImageOrientationConnectionString";
        }

        public static class Settings
        {
            /// <summary>
            /// Setting keys use three naming styles: PascalCase, all lowercase, and mobile_ snake
            /// case. Several values differ from their member names, e.g. MobileSettingToolbar holds
            /// "mobile_toolbar", and lookups go by the value.
            /// </summary>
            public const string AllowTrackedItems = "AllowTrackedItems";
            public const string AddAllCombinedQuestionnairesOption = "AddAllCombinedQuestionnairesOption";
            public const string CanAssignQuestionnairesToOrganisations = "CanAssignQuestionnairesToOrganisations";
            public const string ChildUserEditCreatePrompt = "childusereditcreateprompt";
            public const string DataReviewEnabled = "DataReviewEnabled";
            public const string LoginLogo = "LoginLogo";
            public const string LoginLogoBrand = "LoginLogoBrand";
            public const string MenuLogo = "MenuLogo";
           public const string MobileBounds = "mobile_bounds";
           public const string MobileModelType = "mobile_modeltype";
           public const string MobileRandomizerShouldCheckForQuestionnaires = "mobile_randomizer_should_check_for_questionnaires";
           public const string MobileRandomizerInprogeessLimit = "mobile_randomizer_inprogress_limit";
           public const string MobileRandomizerTitle = "mobile_randomizer_title";
           public const string MobileRandomizerUseListLocationOnly = "mobile_randomizer_use_list_location_only";
           public const string MobileSettingAddExistingImage = "mobile_setting_addexistingimage";
           public const string MobileSettingToolbar = "mobile_toolbar";
            public const string MobileSettingTransectSubmittedCountEnabled = "mobile_setting_transectsubmittedcountenabled";
            public const string OrganisationModelType = "OrganisationModelType";
            public const string ParentOrganisationId = "ParentOrganisationId";
            public const string ParentOrganisationModelType = "ParentOrganisationModelType";
            public const string PasswordResetSubject = "PasswordResetSubject";
            public const string PointOfContact = "PointOfContact";
            public const string RandomizerMappingQuestionnaire = "RandomizerMappingQuestionnaire";
            public const string RandomizerMappingWard = "RandomizerMappingWard";
            public const string RandomizerMappingLocation = "RandomizerMappingLocation";
            public const string RandomizerMappingLatitude = "RandomizerMappingLatitude";
            public const string RandomizerMappingLongitude = "RandomizerMappingLongitude";
            public const string RandomizerMappingEasting = "RandomizerMappingEasting";
            public const string RandomizerMappingNorthing = "RandomizerMappingNorthing";
            public const string RandomizerMaxAllocation = "RandomizerMaxAllocation";
            public const string RandomizerNotificationEmail = "RandomizerNotificationEmail";
            public const string RandomizerValidityDays = "RandomizerValidityDays";
            public const string RequiresTrackedItemLayerSelection = "RequiresTrackedItemLayerSelection";
            public const string RegistrationSubject = "RegistrationSubject";
            public const string RegistrationText = "RegistrationText";
            public const string ShowActionForOrganisationViewUsers = "actionshoworganisationviewusers";
            public const string ShowActionForOrganisationCreateUser = "actionshoworganisationcreateuser";
            public const string ShowUserEditCreateButtons = "showusereditcreatebuttons";
            public const string Signature = "Signature";
           
        }

        public static class MimeTypes
        {
            /// <summary>
            /// These are standard MIME type strings; Excel is the type registered for the older
            /// binary .xls format, and the CSV and Excel names match the DataExportType members.
            /// </summary>
            public const string CSV = "text/csv";
            public const string Excel = "application/vnd.ms-excel";
            public const string Text = "text/plain";
        }

        public static class Views
        {
            /// <summary>
            /// Names that begin with an underscore follow the MVC convention for partial views.
            /// </summary>
            public const string About = "About";
            public const string AnswerTypeValuesDialog = "_AnswerTypeValuesDialog";
            public const string Build = "Build";
            public const string ConfirmDeleteDialog = "_ConfirmDeleteDialog";
            public const string ConfirmEmail = "ConfirmEmail";
            public const string ConfirmImportOverwriteDialog = "_ConfirmImportOverwriteDialog";
            public const string Contact = "Contact";
            public const string Dashboard = "Dashboard";
            public const string Edit = "Edit";
            public const string Error = "Error";
            public const string ExternalLogin = "ExternalLogin";
            public const string GlobalJavascriptSettingsPartial = "_GlobalJavascriptSettings";
            public const string Index= "Index";
            public const string List = "List";
            public const string LoginPartial = "_LoginPartial";
            public const string Map = "Map";
            public const string MenuPartial = "_menuPartial";
            public const string QuestionnaireBuildPartial = "_QuestionnaireBuildPartial";
            public const string QuestionnaireBuildTabPartial = "_QuestionnaireBuildTabPartial";
            public const string QuestionnaireBuildTabContentPartial = "_QuestionnaireBuildTabContentPartial";
            public const string ReportViewer = "ReportViewer";
            public const string ResetPassword = "ResetPassword";
            public const string RoleModelMenu = "RoleModelMenu";
            public const string RoleModelMenuList = "RoleModelMenuList";
            public const string Toaster = "Toaster";
        }

        public static class Paging
        {
            /// <summary>
            /// Pages count from 1, so Page is the first page. With PageSize 20, PagingInfo gives 3
            /// pages for 45 items, because 45 / 20 = 2.25 rounds up.
            /// </summary>
            public const int PageSize = 20;
            public const int Page = 1;
        }

        public static class ErrorMessages
        {
           /// <summary>
           /// Login failures reach API clients only as a category and a number, and the member name
           /// is the only place that records which cause each number stands for. The numbers do not
           /// follow member order, e.g. UserProperties is (3) and LockedOut is (4).
           /// </summary>
           public const string APILoginException = "Bad request(1)";
            public const string APILoginBadToken = "Bad request (2)";
           public const string APILoginUnauthorized = "Not authorized (1)";
            public const string APILoginUnauthorizedCredentials = "Not authorized (2)";
            public const string APILoginUnauthorizedLockedOut = "Not authorized (4)";
            public const string APILoginUnauthorizedOther = "Not authorized (5)";
            public const string APILoginUnauthorizedUserProperties = "Not authorized (3)";
        }
    }
}
