/*
 * A validation rule that fails when the value equals its type's default.
 */
using ZenneVio.Validations;

namespace ZenneVio.Core.Validations
{
    public class IsNotNullOrDefault<T> : IValidationRule<T>
    {
        public IsNotNullOrDefault(
            string validationMessage)
        {
            ValidationMessage = validationMessage;
        }

        public string ValidationMessage { get; private set; }

        public bool Check(T value)
        {
            // Reference types fail on null, while value types fail on their zero value, such as 0
            // for int or false for bool.
            return !Equals(value, default(T));
        }
    }
}
