/*
 * Analytic event codes counted from 1, so the default value 0 names no event.
 */
namespace ZenneVio.Core.Helpers
{
    public enum EAnalyticEvents
    {
        SettingNotParsed = 1,
        HelpPdfNotDownloaded,
        LoginFailed,
        NoQuestionnairesLoaded,
        QuestionnairesDeleted,
    }
}
