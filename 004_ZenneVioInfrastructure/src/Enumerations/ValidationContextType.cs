/*
 * Selects what a validation applies to; Email is zero and so is the default.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum ValidationContextType
    {
        Email = 0,
        Address = 1
    }
}
