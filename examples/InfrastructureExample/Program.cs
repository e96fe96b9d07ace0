// Calls 004_ZenneVioInfrastructure's jobs on the command line's input and prints what comes back.
// The storage commands need azurite (run this through .ci/azurite); the connection string comes from
// the Azure__AzureStorageConnection environment variable, else the development storage.
//   upload <container> <file> [key=value ...]  upload the file (creating the container), set the
//                                              pairs as the blob's metadata, print its URL
//   settings <container> <blob> [key]          load the blob's metadata settings, print them or one
//   queue <name> <message>                     add the message to the queue
//   token <email> [lifespanSeconds]            make and check email-confirmation and reset tokens
//   confirm <email> <link>                     send the confirmation email to the console
//   security <host> [claimType=value ...]      read SecurityInfo from a request with these claims
using System;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Microsoft.WindowsAzure.Storage;
using ZenneVio.Infrastructure.Configuration;
using ZenneVio.Infrastructure.Configuration.Tokens;
using ZenneVio.Infrastructure.Extensions;
using ZenneVio.Infrastructure.Helpers;
using ZenneVio.Infrastructure.Interfaces;
using ZenneVio.Infrastructure.Logging.Concrete;
using ZenneVio.Infrastructure.Security.Concrete;

// Each command builds one infrastructure class directly, calls it with the arguments and prints
// the result. The connection string, a LogFactory over the null logger factory and the key=value
// parser are shared by the cases that need them. The two classes at the end give UserManager and
// the confirm command minimal in-process implementations in place of the portal's store and mail
// sender. An unknown or missing command prints the usage and exits with 1, and any other command
// exits with 0.
var connection = Environment.GetEnvironmentVariable("Azure__AzureStorageConnection") ?? "UseDevelopmentStorage=true";
var logs = new LogFactory(NullLoggerFactory.Instance);
// Splits each argument from position from at its first '=', so a=b=c gives key a with value b=c.
// An argument without '=' throws IndexOutOfRangeException, and a repeated key throws
// ArgumentException.
var pairs = (int from) => args.Skip(from).Select(a => a.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
// With no arguments this is null, which falls through to the usage text.
switch (args.FirstOrDefault())
{
    case "upload":
        var container = CloudStorageAccount.Parse(connection).CreateCloudBlobClient().GetContainerReference(args[1]);
        // The container is created here because the uploader is given only its name and the
        // connection string.
        await container.CreateIfNotExistsAsync();
        var uploader = new BlobUploader(logs);
        uploader.Initialise(args[1], connection);
        // Only the file name becomes the blob name, so dir/photo.jpg is uploaded as photo.jpg.
        var name = Path.GetFileName(args[2]);
        using (var file = File.OpenRead(args[2]))
            Console.WriteLine($"uploaded: {await uploader.UploadFileAsync(file, name)}");
        var blob = container.GetBlockBlobReference(name);
        foreach (var pair in pairs(3)) blob.Metadata[pair.Key] = pair.Value;
        // Setting metadata replaces all of the blob's metadata with these pairs, so it is skipped
        // when no pairs were given.
        if (args.Length > 3) await blob.SetMetadataAsync();
        Console.WriteLine(uploader.GetFileUrl(name));
        break;
    case "settings":
        var loader = new BlobMetaDataLoader(logs, args[1], args[2], connection);
        Console.WriteLine($"loaded: {await loader.LoadBlobMetaDataAsync()}");
        // Without a key, every loaded setting is listed, and a null BlobSettings lists nothing.
        if (args.Length > 3) Console.WriteLine($"{args[3]} = {loader.GetSettingValue(args[3])}");
        else foreach (var setting in loader.BlobSettings ?? new System.Collections.Generic.Dictionary<string, string>()) Console.WriteLine($"{setting.Key} = {setting.Value}");
        break;
    case "queue":
        var queue = new QueueStorage(Options.Create(new AzureSettings { AzureStorageConnection = connection }), NullLoggerFactory.Instance);
        // The message comes before the queue name in this call, and the four trailing arguments
        // are passed as null.
        Console.WriteLine($"queued: {await queue.AddStringMessageToQueue(args[2], args[1], null, null, null, null)}");
        break;
    case "token":
        // Keys live only in memory, so tokens made in one run cannot be validated in another.
        var protection = new EphemeralDataProtectionProvider();
        // The only store given does not implement IUserSecurityStampStore, so the manager reports
        // no security-stamp support and the tokens are tied only to the user id and purpose.
        var manager = new UserManager<string>(new EmailStore(), null, null, null, null, null, null, null, NullLogger<UserManager<string>>.Instance);
        // Defaults to one second, so the command token someone 5 gives five seconds.
        var lifespan = TimeSpan.FromSeconds(args.Length > 2 ? double.Parse(args[2]) : 1);
        var confirmation = new EmailConfirmationTokenProvider<string>(protection, Options.Create(new EmailConfirmationTokenProviderOptions { TokenLifespan = lifespan }));
        var resetOptions = new PasswordResetTokenProviderOptions();
        // The options object is kept so that its default lifespan, one day, can be printed below.
        var reset = new PasswordResetTokenProvider<string>(protection, Options.Create(resetOptions));
        var confirmationToken = await confirmation.GenerateAsync("EmailConfirmation", manager, args[1]);
        var resetToken = await reset.GenerateAsync("ResetPassword", manager, args[1]);
        Console.WriteLine($"email confirmation token ({lifespan.TotalSeconds} s): {confirmationToken}");
        Console.WriteLine($"password reset token ({resetOptions.TokenLifespan.TotalDays} day): {resetToken}");
        // The purpose passed here must match the one used in GenerateAsync, or validation fails.
        Console.WriteLine($"confirmation valid now: {await confirmation.ValidateAsync("EmailConfirmation", confirmationToken, manager, args[1])}");
        // Waiting half a second past the lifespan lets the confirmation token expire while the
        // one-day reset token stays valid. With the default 1 s the wait is 1.5 s, after which
        // confirmation prints False and reset prints True.
        await Task.Delay(lifespan + TimeSpan.FromSeconds(0.5));
        Console.WriteLine($"after {lifespan.TotalSeconds + 0.5} s: confirmation valid: {await confirmation.ValidateAsync("EmailConfirmation", confirmationToken, manager, args[1])}, "
            + $"reset valid: {await reset.ValidateAsync("ResetPassword", resetToken, manager, args[1])}");
        break;
    case "confirm":
        // args[1] is the recipient and args[2] the confirmation link.
        await new ConsoleEmailSender().SendEmailConfirmationAsync(args[1], args[2]);
        break;
    case "security":
        var context = new DefaultHttpContext();
        context.Request.Host = new HostString(args[1]);
        // Every key=value after the host becomes a claim, and giving the identity an
        // authentication type makes it count as authenticated.
        context.User = new ClaimsPrincipal(new ClaimsIdentity(pairs(2).Select(p => new Claim(p.Key, p.Value)), "example"));
        var info = new SecurityInfo(new HttpContextAccessor { HttpContext = context }, logs);
        // Claims may be null, in which case zero is printed.
        Console.WriteLine($"host {info.Host}, user {info.UserId}, organisation {info.OrganisationId} ({info.OrganisationModelType}), "
            + $"parent {info.ParentOrganisationId} ({info.ParentOrganisationModelType}), {info.Claims?.Count() ?? 0} claim(s)");
        break;
    default:
        Console.WriteLine("usage: upload <container> <file> [key=value ...] | settings <container> <blob> [key] | queue <name> <message>"
            + " | token <email> [lifespanSeconds] | confirm <email> <link> | security <host> [claimType=value ...]");
        return 1;
}
return 0;

// The portal's IEmailSender sends mail; this one shows the message on the console.
class ConsoleEmailSender : IEmailSender
{
    public Task SendEmailAsync(string email, string subject, string message, string bcc = null)
    {
        // A null bcc prints as (none).
        Console.WriteLine($"to: {email}\nsubject: {subject}\nbcc: {bcc ?? "(none)"}\n{message}");
        return Task.CompletedTask;
    }
    public Task SendResetPasswordEmail(string email, System.Collections.Generic.IDictionary<string, string> substitutions) => throw new NotSupportedException();
    public Task SendWelcomeEmail(string email, System.Collections.Generic.IDictionary<string, string> substitutions) => throw new NotSupportedException();
}

// The portal's user store, reduced to what the token providers ask: here a user is its email.
class EmailStore : IUserStore<string>
{
    /// <summary>
    /// The user string serves as both its id and its name, so a token belongs to the exact email
    /// passed in.
    /// </summary>
    public Task<string> GetUserIdAsync(string user, CancellationToken ct) => Task.FromResult(user);
    public Task<string> GetUserNameAsync(string user, CancellationToken ct) => Task.FromResult(user);
    public Task<string> GetNormalizedUserNameAsync(string user, CancellationToken ct) => throw new NotSupportedException();
    public Task SetUserNameAsync(string user, string name, CancellationToken ct) => throw new NotSupportedException();
    public Task SetNormalizedUserNameAsync(string user, string name, CancellationToken ct) => throw new NotSupportedException();
    public Task<IdentityResult> CreateAsync(string user, CancellationToken ct) => throw new NotSupportedException();
    public Task<IdentityResult> UpdateAsync(string user, CancellationToken ct) => throw new NotSupportedException();
    public Task<IdentityResult> DeleteAsync(string user, CancellationToken ct) => throw new NotSupportedException();
    public Task<string> FindByIdAsync(string id, CancellationToken ct) => throw new NotSupportedException();
    public Task<string> FindByNameAsync(string name, CancellationToken ct) => throw new NotSupportedException();
    public void Dispose() { }
}
