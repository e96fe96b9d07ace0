/*
 * Logs in with an email and password, resets a password, or logs out; each reports a bool.
 */
using System.Threading.Tasks;

namespace ZenneVio.Services.IdentifyService
{
    public interface IIdentityService
    {
        bool Logout();
        Task<bool> LoginAsync(string email, string password);
        Task<bool> ResetPasswordAsync(string email);
    }
}
