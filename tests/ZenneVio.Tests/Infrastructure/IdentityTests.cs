/*
 * Tests the portal's identity pieces by building each one directly, with no service container. The
 * data-protection token providers run through a UserManager over a minimal store, and one test
 * checks that a token is tied to its user and its purpose and lasts only its own lifespan. Another
 * checks that the confirmation-email extension sends through whatever IEmailSender it is given.
 * The last two check that SecurityInfo takes host and claim values from the current HttpContext,
 * but only when the request is authenticated.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using ZenneVio.Infrastructure.Configuration.Tokens;
using ZenneVio.Infrastructure.Extensions;
using ZenneVio.Infrastructure.Interfaces;
using ZenneVio.Infrastructure.Logging.Concrete;
using ZenneVio.Infrastructure.Security.Concrete;
using Xunit;

namespace ZenneVio.Tests.Infrastructure
{
    public class IdentityTests
    {
        /// <summary>
        /// Public fields are enough here, because the store reads Id as the user id and Email as
        /// the user name.
        /// </summary>
        public class User { public string Id, Email; }

        // The portal's user store, reduced to what the token providers ask of a UserManager.
        class Store : IUserStore<User>
        {
            /// <summary>
            /// The token providers ask the UserManager for the user id, and the manager reads it
            /// here. The other members throw, so if a test reached them it would fail.
            /// </summary>
            public Task<string> GetUserIdAsync(User user, CancellationToken ct) => Task.FromResult(user.Id);
            public Task<string> GetUserNameAsync(User user, CancellationToken ct) => Task.FromResult(user.Email);
            public Task<string> GetNormalizedUserNameAsync(User user, CancellationToken ct) => throw new NotSupportedException();
            public Task SetUserNameAsync(User user, string name, CancellationToken ct) => throw new NotSupportedException();
            public Task SetNormalizedUserNameAsync(User user, string name, CancellationToken ct) => throw new NotSupportedException();
            public Task<IdentityResult> CreateAsync(User user, CancellationToken ct) => throw new NotSupportedException();
            public Task<IdentityResult> UpdateAsync(User user, CancellationToken ct) => throw new NotSupportedException();
            public Task<IdentityResult> DeleteAsync(User user, CancellationToken ct) => throw new NotSupportedException();
            public Task<User> FindByIdAsync(string id, CancellationToken ct) => throw new NotSupportedException();
            public Task<User> FindByNameAsync(string name, CancellationToken ct) => throw new NotSupportedException();
            public void Dispose() { }
        }

        class RecordingSender : IEmailSender
        {
            /// <summary>
            /// Bcc starts as "unset", so a later null shows that the sender was called with an
            /// explicit null bcc and was not simply skipped.
            /// </summary>
            public string Email, Subject, Message, Bcc = "unset";
            public Task SendEmailAsync(string email, string subject, string message, string bcc = null)
            {
                (Email, Subject, Message, Bcc) = (email, subject, message, bcc);
                return Task.CompletedTask;
            }
            /// <summary>
            /// Both template methods throw, so the confirmation test also proves that the extension
            /// uses SendEmailAsync alone.
            /// </summary>
            public Task SendResetPasswordEmail(string email, System.Collections.Generic.IDictionary<string, string> substitutions) => throw new NotSupportedException();
            public Task SendWelcomeEmail(string email, System.Collections.Generic.IDictionary<string, string> substitutions) => throw new NotSupportedException();
        }

        [Fact]
        public async Task EachTokenValidatesForItsUserAndPurposeUntilItsOwnLifespanPasses()
        {
            // Both providers share this in-memory key set, which lasts only as long as this test.
            var protection = new EphemeralDataProtectionProvider();
            // Only the store and a logger are supplied; the other services are left null because
            // the token providers need nothing beyond the id lookups.
            var manager = new UserManager<User>(new Store(), null, null, null, null, null, null, null, NullLogger<UserManager<User>>.Instance);
            // A 1 s lifespan against the reset token's 1 h lets the 1.5 s delay below expire only
            // the confirmation token.
            var confirm = new EmailConfirmationTokenProvider<User>(protection,
                Options.Create(new EmailConfirmationTokenProviderOptions { TokenLifespan = TimeSpan.FromSeconds(1) }));
            var reset = new PasswordResetTokenProvider<User>(protection,
                Options.Create(new PasswordResetTokenProviderOptions { TokenLifespan = TimeSpan.FromHours(1) }));
            var ann = new User { Id = "1", Email = "ann@example.org" };
            var bob = new User { Id = "2", Email = "bob@example.org" };

            var confirmToken = await confirm.GenerateAsync("EmailConfirmation", manager, ann);
            var resetToken = await reset.GenerateAsync("ResetPassword", manager, ann);
            Assert.True(await confirm.ValidateAsync("EmailConfirmation", confirmToken, manager, ann));
            // The token holds ann's id "1", so checking it against bob's "2" fails.
            Assert.False(await confirm.ValidateAsync("EmailConfirmation", confirmToken, manager, bob));
            // The purpose is bound into the token, so a reset token checked under
            // "EmailConfirmation" is rejected.
            Assert.False(await reset.ValidateAsync("EmailConfirmation", resetToken, manager, ann));

            // 1500 ms is past the 1 s lifespan but well inside 1 h.
            await Task.Delay(1500);
            Assert.False(await confirm.ValidateAsync("EmailConfirmation", confirmToken, manager, ann));
            Assert.True(await reset.ValidateAsync("ResetPassword", resetToken, manager, ann));
        }

        [Fact]
        public async Task TheConfirmationEmailGoesThroughTheGivenSender()
        {
            var sender = new RecordingSender();
            await sender.SendEmailConfirmationAsync("ann@example.org", "https://portal.example/confirm?code=1");
            // The expected null Bcc replaces the "unset" default, so the extension passed null
            // itself.
            Assert.Equal(("ann@example.org", "Confirm your email", null), (sender.Email, sender.Subject, sender.Bcc));
            // The link goes into a single-quoted anchor exactly as it was given.
            Assert.Contains("<a href='https://portal.example/confirm?code=1'>", sender.Message);
        }

        [Fact]
        public void SecurityInfoReadsTheRequestsClaimsAndHost()
        {
            var organisation = Guid.NewGuid();
            var user = Guid.NewGuid();
            var context = new DefaultHttpContext();
            // The port is set, but the expected Host below is "survey.example", so
            // SecurityInfo.Host leaves out the port.
            context.Request.Host = new HostString("survey.example", 8080);
            // Giving an authentication type ("test") makes the identity authenticated. The
            // anonymous test leaves it out.
            context.User = new ClaimsPrincipal(new ClaimsIdentity(new[]
            {
                new Claim("OrganisationId", organisation.ToString()),
                new Claim("ParentOrganisationId", "not-a-guid"),
                new Claim("OrganisationModelType", "APSE"),
                new Claim(ClaimTypes.NameIdentifier, user.ToString()),
            }, "test"));

            var info = new SecurityInfo(new HttpContextAccessor { HttpContext = context }, new LogFactory(NullLoggerFactory.Instance));

            Assert.Equal(("survey.example", organisation, user, "APSE"), (info.Host, info.OrganisationId, info.UserId, info.OrganisationModelType));
            Assert.Equal(Guid.Empty, info.ParentOrganisationId);
            // All four claims come through, including the one that failed to parse.
            Assert.Equal(4, info.Claims.Count());
        }

        [Fact]
        public void AnAnonymousRequestSetsNoClaims()
        {
            var context = new DefaultHttpContext();
            // Without an authentication type the identity is unauthenticated. OrganisationId stays
            // Guid.Empty and Claims stays null even though the claim is present.
            context.User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim("OrganisationId", Guid.NewGuid().ToString()) }));
            var info = new SecurityInfo(new HttpContextAccessor { HttpContext = context }, new LogFactory(NullLoggerFactory.Instance));
            Assert.Equal(Guid.Empty, info.OrganisationId);
            Assert.Null(info.Claims);
        }
    }
}
