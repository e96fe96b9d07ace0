/*
 * Menu item depth, from Header at zero down to Tertiary at three.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum MenuItemLevel
    {
        Header = 0,
        Primary = 1,
        Secondary = 2,
        Tertiary = 3
    }
}
