/*
 * Four kinds of geographic area, numbered from one, so zero matches no member.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum GeographicAreaType
    {
        Ward = 1,
        LocalAuthority = 2,
        LowerSuperOutputArea = 3,
        Custom = 4,
    }
}
