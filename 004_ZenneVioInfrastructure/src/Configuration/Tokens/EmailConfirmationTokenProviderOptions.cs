/*
 * A separate options type that gives email confirmation tokens their own configured lifespan.
 */
using Microsoft.AspNetCore.Identity;

namespace ZenneVio.Infrastructure.Configuration.Tokens
{
    public class EmailConfirmationTokenProviderOptions : DataProtectionTokenProviderOptions
    {
    }
}
