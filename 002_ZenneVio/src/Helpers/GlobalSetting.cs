/*
 * Builds the server URLs the app calls from one base address. Assigning BaseEndpoint recomputes
 * every derived URL at once through UpdateEndpoint, and the constructor does this with
 * Settings.ServerEndpoint. The Get methods then either append an id or email to a stored prefix or
 * fill {n} placeholders with string.Format. Other code reads the URLs from the shared Instance.
 */
using System;
using System.Globalization;

namespace ZenneVio.Helpers
{
    public class GlobalSetting
    {
        /// <summary>
        /// Single shared instance, built on first use of the type; its constructor reads
        /// Settings.ServerEndpoint at that moment.
        /// </summary>
        public static GlobalSetting Instance { get; } = new GlobalSetting();

        public GlobalSetting()
        {
            // Goes through the property setter rather than the field so UpdateEndpoint fills every
            // derived URL; writing _baseEndpoint directly would leave them all null.
            BaseEndpoint = Settings.ServerEndpoint;
        }

        private string _baseEndpoint;
        private string _submitAnswersEndpoint;
        private string _requestPasswordResetEndpoint;
        private string _verifyEmailEndpoint;
        private string _getLocationsEndpoint;
        private string _getTrackedItemsEndpoint;
        private string _getTrackedItemIterationEndpoint;

        public string BaseEndpoint
        {
            get => _baseEndpoint;
            set
            {
                _baseEndpoint = value;
                // Recomputes all derived URLs on each change of base, e.g. base "X" gives
                // LoginEndpoint "X/api/request/login".
                UpdateEndpoint(_baseEndpoint);
            }
        }


        public string LoginEndpoint { get; set; }
        public string LogoutCallback { get; set; }
        public string RandomiserSetsEndpoint { get; set; }
        public string NotifyRandomisedAssignmentCompleted { get; set; }
        public string ReportIncompleteRandomizedAssignments { get; set; }
        public string QuestionnaireHeadlinesEnpoint { get; set; }

        private string QuestionnaireFull { get; set; }
        /// <summary>
        /// QuestionnaireFull ends in "/", so the Guid's text becomes the final path segment.
        /// </summary>
        public string GetQuestionnaireFull(Guid id) => QuestionnaireFull + id.ToString();

        private string QuestionnaireReceived { get; set; }
        public string GetQuestionnaireReceived(Guid id) => QuestionnaireReceived + id.ToString();
        public string GetSubmitAnswersEndpoint() => _submitAnswersEndpoint;
  
        /// <summary>
        /// The email is concatenated into the path exactly as given.
        /// </summary>
        public string GetRequestPasswordResetEndpoint(string email) => _requestPasswordResetEndpoint + email;
        public string GetVerifyEmailEndpoint(Guid userId) => _verifyEmailEndpoint + userId.ToString();

        /// <summary>
        /// Invariant culture keeps a dot as decimal separator, e.g. latitude 51.5 becomes "51.5"
        /// and not "51,5" under a comma culture, so the path segments keep their shape.
        /// </summary>
        public string GetGetLocations(double latitude, double longitude) => string.Format(CultureInfo.InvariantCulture, _getLocationsEndpoint, latitude, longitude);

        public string GetTrackedItems(Guid questionnaireId, double latitude, double longitude, int top) =>
            string.Format(CultureInfo.InvariantCulture, _getTrackedItemsEndpoint, questionnaireId, latitude, longitude, top);

        /// <summary>
        /// No culture is passed here; both arguments are Guids, whose text does not vary by
        /// culture.
        /// </summary>
        public string GetTrackedItemIteration(Guid trackedItemId, Guid iterationId) =>
            string.Format(_getTrackedItemIterationEndpoint, trackedItemId, iterationId);

        private void UpdateEndpoint(string baseEndpoint)
        {
            LoginEndpoint = baseEndpoint + "/api/request/login";
            LogoutCallback = baseEndpoint + "/api/request/logout";
            NotifyRandomisedAssignmentCompleted = baseEndpoint + "/api/request/notifyrandomizedassignmentcompleted";
            ReportIncompleteRandomizedAssignments = baseEndpoint + "/api/request/ReportIncompleteRandomizedAssignments";

            RandomiserSetsEndpoint = baseEndpoint + "/api/request/getrandomizedassignments";
            QuestionnaireHeadlinesEnpoint = baseEndpoint + "/api/request/questionnaireheadlines";
            QuestionnaireFull = baseEndpoint + "/api/request/questionnairefull/";
            QuestionnaireReceived = baseEndpoint + "/api/request/receivedquestionnaire/";
            _submitAnswersEndpoint = baseEndpoint + "/api/request/submitanswers/";
            _requestPasswordResetEndpoint = baseEndpoint + "/api/request/requestpasswordreset/";
            // Ends in a query key rather than a slash, so the appended user id becomes its value.
            _verifyEmailEndpoint = baseEndpoint + "/api/request/verifyemail?userid=";
            // Placeholders are filled by GetGetLocations with latitude, then longitude.
            _getLocationsEndpoint = baseEndpoint + "/api/request/getlocations/{0}/{1}";
            // Placeholder order is questionnaire id, latitude, longitude, top.
            _getTrackedItemsEndpoint = baseEndpoint + "/api/request/tracked/{0}/{1}/{2}/{3}";
            _getTrackedItemIterationEndpoint = baseEndpoint + "/api/request/iteration/{0}/{1}";
        }
    }
}
