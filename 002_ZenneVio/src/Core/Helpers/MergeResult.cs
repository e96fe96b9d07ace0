namespace ZenneVio.Core.Helpers
{
    /// <summary>
    /// The outcome of merging the server's entities with the local ones, and the merged value (null on failure).
    /// </summary>
    public class MergeResult<T>
    {
        public MergeResult(MergeResultOutcome result, T value)
        {
            Result = result;
            Value = value;
        }

        public MergeResultOutcome Result { get; }

        public T Value { get; }
    }
}
