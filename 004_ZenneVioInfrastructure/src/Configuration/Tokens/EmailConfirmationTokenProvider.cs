/*
 * Provides email confirmation tokens from the ASP.NET Core Identity data-protection token
 * provider. It is bound to its own options type, so its lifespan and name are configured apart
 * from password reset tokens.
 */
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Options;

namespace ZenneVio.Infrastructure.Configuration.Tokens
{ 

    public class EmailConfirmationTokenProvider<TUser> : DataProtectorTokenProvider<TUser> where TUser : class
    {
        public EmailConfirmationTokenProvider(IDataProtectionProvider dataProtectionProvider, IOptions<EmailConfirmationTokenProviderOptions> options)
            : base(dataProtectionProvider, options)
        {
        }
    }
}
