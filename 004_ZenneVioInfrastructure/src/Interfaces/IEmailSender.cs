/*
 * Email contract: a general message with an optional blind copy, plus reset-password and welcome
 * emails filled in from substitution dictionaries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVio.Infrastructure.Interfaces
{
    public interface IEmailSender
    {
        Task SendEmailAsync(string email, string subject, string message, string bcc = null);

        Task SendResetPasswordEmail(string email, IDictionary<string, string> substitutions);

        Task SendWelcomeEmail(string email, IDictionary<string, string> substitutions);
    }
}
