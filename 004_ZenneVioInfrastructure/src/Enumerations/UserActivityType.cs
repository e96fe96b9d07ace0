/*
 * User activity kinds, numbered one after another from zero, passed to
 * ILogUserActivity.LogUserActivity to tag each logged action.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum UserActivityType
    {
        SignedIn = 0,
        SignedOut = 1,
        /// <summary>
        /// Questionnaires, sections and answer types each take a block of four consecutive values:
        /// created, edited, deleted, cloned.
        /// </summary>
        CreatedQuestionnaire = 2,
        EditedQuestionnaire = 3,
        DeletedQuestionnaire = 4,
        ClonedQuestionnaire = 5,
        CreatedSection = 6,
        EditedSection = 7,
        DeletedSection = 8,
        ClonedSection = 9,
        CreatedAnswerType = 10,
        EditedAnswerType = 11,
        DeletedAnswerType = 12,
        ClonedAnswerType = 13,
        /// <summary>
        /// Values from 14 onward cover API calls, the questionnaire handshake and answer
        /// submission.
        /// </summary>
        APITokenRequestAndSignIn = 14,
        APIGetOrganisationQuestionnaires = 15,
        QuestionnaireReceivedHandshake = 16,
        AnswersSubmitted = 17
    }
}
