/*
 * Message key constants whose values are their own names through nameof. Renaming a constant
 * therefore changes its string as well. A sender and a subscriber only match when both use the
 * same constant.
 */
namespace ZenneVio.Core.Helpers
{
    public static class MessageKeys
    {
        public const string QuestionnaireDownloaded = nameof(QuestionnaireDownloaded);
        public const string TrackedItemSubmitted = nameof(TrackedItemSubmitted);
        public const string TransectSubmitted = nameof(TransectSubmitted);
        public const string RandomiserSetDeleted = nameof(RandomiserSetDeleted);
        public const string RandomiserSetEntryComplete = nameof(RandomiserSetEntryComplete);
        public const string RandomiserSetEntryTransectCreated = nameof(RandomiserSetEntryTransectCreated);
        public const string RandomiserSetEntryTransectComplete = nameof(RandomiserSetEntryTransectComplete);
        public const string RandomiserSetUpdated = nameof(RandomiserSetUpdated);
        public const string ShowPdf = nameof(ShowPdf);
    }
}
