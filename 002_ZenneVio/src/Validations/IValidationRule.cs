/*
 * Checks a value of type T and supplies a validation message.
 */
namespace ZenneVio.Validations
{
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; }

        bool Check(T value);
    }
}
