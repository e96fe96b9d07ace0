/*
 * Holds a username and a password, each as an encoded string.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOUserLoginCredentials
    {
        string EncodedUsername { get; set; }
        string EncodedPassword { get; set; }
    }
}
