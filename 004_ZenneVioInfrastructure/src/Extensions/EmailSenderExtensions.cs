/*
 * Sends the account confirmation email through IEmailSender with a fixed subject and an HTML body
 * whose anchor points at the given link; the last argument is null.
 */
using ZenneVio.Infrastructure.Interfaces;
using System.Threading.Tasks;

namespace ZenneVio.Infrastructure.Extensions
{
    public static class EmailSenderExtensions
    {
        public static Task SendEmailConfirmationAsync(this IEmailSender emailSender, string email, string link)
        {
            return emailSender.SendEmailAsync(email, "Confirm your email",
                $"Please confirm your account by clicking this link: <a href='{link}'>link</a>", null);
        }
    }
}
