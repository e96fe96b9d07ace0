/*
 * Outcomes a merge can report; Failure is 0, so it is the default value.
 */
using ZenneVio.Core.Services.Storage;

namespace ZenneVio.Core.Helpers
{
    public enum MergeResultOutcome
    {
        Failure,
        Offline,
        Success
    }
}
