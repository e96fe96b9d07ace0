/*
 * A separate options type that gives password reset tokens their own configured lifespan.
 */
using Microsoft.AspNetCore.Identity;

namespace ZenneVio.Infrastructure.Configuration.Tokens
{
    public class PasswordResetTokenProviderOptions : DataProtectionTokenProviderOptions
    {

    }
}
