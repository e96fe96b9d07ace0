/*
 * Validity flag on an object that can be both read and set.
 */
namespace ZenneVio.Validations
{
    public interface IValidity
    {
        bool IsValid { get; set; }
    }
}
