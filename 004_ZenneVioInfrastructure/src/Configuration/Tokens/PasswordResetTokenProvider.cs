/*
 * Provides password reset tokens from the ASP.NET Core Identity data-protection token provider.
 * Its own options type lets its lifespan and name be configured apart from email confirmation
 * tokens.
 */
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Options;

namespace ZenneVio.Infrastructure.Configuration.Tokens
{
    public class PasswordResetTokenProvider<TUser> : DataProtectorTokenProvider<TUser> where TUser : class
    {
        public PasswordResetTokenProvider(IDataProtectionProvider dataProtectionProvider, IOptions<PasswordResetTokenProviderOptions> options)
            : base(dataProtectionProvider, options)
        {
        }
    }
}
