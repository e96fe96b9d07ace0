/*
 * Two mobile app versions, stored as 100 and 101 rather than counting from zero.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum MobileAppVersion
    {
        Version1 = 100,
        Version2 = 101
    }
}
