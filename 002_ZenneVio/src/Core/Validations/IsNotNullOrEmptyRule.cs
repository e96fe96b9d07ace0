/*
 * A not-null rule that also requires a string with visible characters.
 */
namespace ZenneVio.Core.Validations
{
    public class IsNotNullOrEmptyRule<T> : IsNotNullRule<T>
        where T : class
    {
        public override bool Check(T value)
        {
            if (!base.Check(value))
            {
                return false;
            }

            // Non-string values become null here and fail; empty or whitespace-only strings fail
            // as well.
            return !string.IsNullOrWhiteSpace(value as string);
        }
    }
}
