/*
 * Carries three logo strings: login, login brand and menu.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOBranding
    {
        string LoginLogo { get; set; }
        string LoginLogoBrand { get; set; }
        string MenuLogo { get; set; }
    }
}
