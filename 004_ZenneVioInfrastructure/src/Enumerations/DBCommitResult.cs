/*
 * The outcome of a database commit, with concurrency conflicts kept apart from other failures.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum DBCommitResult
    {
        OK,
        Failed,
        ConcurrencyFailure
    }
}
