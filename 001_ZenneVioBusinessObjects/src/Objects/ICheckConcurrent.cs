/*
 * Exposes a ConcurrencyTimestamp held as a byte array.
 */
namespace ZenneVio.BusinessObjects.Objects
{
    public interface ICheckConcurrent
    {
        byte[] ConcurrencyTimestamp { get; set; }
    }
}
