/*
 * Stands in for the app's server, which is not in this repo: answers the calls the app makes under
 * {server}/api/request/ (002_ZenneVio/src/Helpers/GlobalSetting.cs) from seed.json beside it, and
 * keeps what the app sends in memory (a restart returns to the seed). Serves files/ at /files/.
 * Listens on http://127.0.0.1:5080 unless --urls (or ASPNETCORE_URLS) names another address.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
    builder.WebHost.UseUrls("http://127.0.0.1:5080");
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
var app = builder.Build();

var seedOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web) { ReadCommentHandling = JsonCommentHandling.Skip };
seedOptions.Converters.Add(new JsonStringEnumConverter());
var seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")), seedOptions)!;

// What the app changes: signed-in tokens, answers kept per transect, downloads, closed randomiser sets.
var gate = new object();
var tokens = new Dictionary<string, User>();
var transects = new Dictionary<Guid, List<Answer>>();
var downloads = new Dictionary<Guid, int>();
var closedSets = new HashSet<Guid>();

foreach (var q in seed.Questionnaires)
    for (var s = 0; s < q.Sections.Count; s++)
    {
        q.Sections[s].DisplayOrder = s + 1;
        for (var i = 0; i < q.Sections[s].Questions.Count; i++)
        {
            var question = q.Sections[s].Questions[i];
            question.DisplayOrder = i + 1;
            question.AnswerType.AnswerTypeValues.ForEach(v => { v.AnswerTypeId = question.AnswerType.AnswerTypeId; v.Alias ??= v.Value; });
        }
    }
foreach (var item in seed.TrackedItems)
{
    item.Answers.ForEach(a => { a.QuestionnaireId = item.QuestionnaireId; a.TransectId = item.IterationId; a.TrackedItemId = item.TrackedItemId; });
    transects[item.IterationId] = item.Answers;
}

string FileUrl(HttpRequest request, string file) => $"{request.Scheme}://{request.Host}/files/{file}";
// A number in a route, read as the server's model binding reads it: invariant, a comma grouping thousands.
double Coordinate(string value) => double.Parse(value, CultureInfo.InvariantCulture);
string Decode(string? base64)
{
    try { return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? "")); }
    catch (FormatException) { return ""; }
}
IEnumerable<Area> AreasAt(double lat, double lon) =>
    seed.GeographicAreas.Where(a => lat >= a.South && lat <= a.North && lon >= a.West && lon <= a.East);
User Me(HttpContext context) => (User)context.Items["user"]!;
Questionnaire? Assigned(HttpContext context, Guid id) =>
    Me(context).Questionnaires.Contains(id) ? seed.Questionnaires.FirstOrDefault(q => q.Id == id) : null;

app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(AppContext.BaseDirectory, "files")),
    RequestPath = "/files"
});

var api = app.MapGroup("/api/request");

api.MapPost("/login", (Credentials credentials, HttpRequest request) =>
{
    var email = Decode(credentials.Email);
    var password = Decode(credentials.Password);
    var user = seed.Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase) && u.Password == password);
    if (user == null)
        return new AuthorizationResponse(401, "", null, null, Guid.Empty, null, "The email or password is incorrect.");

    var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
    lock (gate) tokens[token] = user;
    var settings = new Dictionary<string, string>(user.Settings) { ["mobile_toolbar"] = FileUrl(request, seed.ToolbarImage) };
    return new AuthorizationResponse(200, token, user.ParentWelcomeMessage, user.ChildWelcomeMessage, user.Id, settings, null);
});

api.MapGet("/requestpasswordreset/{email}", (string email, ILogger<Program> logger) =>
{
    var user = seed.Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
    if (user != null)
        logger.LogInformation("Password reset email to {Email}", user.Email);
    return user != null;
});

// Every call below carries the token that login issued; without it the answer is 401.
var bearer = api.MapGroup("").AddEndpointFilter(async (context, next) =>
{
    var header = context.HttpContext.Request.Headers.Authorization.ToString();
    User? user;
    lock (gate) tokens.TryGetValue(header.StartsWith("Bearer ") ? header[7..] : "", out user);
    if (user == null)
        return Results.Unauthorized();
    context.HttpContext.Items["user"] = user;
    return await next(context);
});

bearer.MapGet("/logout", (HttpContext context) =>
{
    lock (gate) tokens.Remove(context.Request.Headers.Authorization.ToString()[7..]);
    return true;
});

bearer.MapGet("/verifyemail", (Guid userId) =>
    seed.Users.FirstOrDefault(u => u.Id == userId) is { } user ? Results.Json(user.Email) : Results.NotFound());

bearer.MapGet("/getlocations/{lat}/{lon}", (string lat, string lon) =>
    AreasAt(Coordinate(lat), Coordinate(lon)).Select(a => new { a.GeographicAreaId, a.Description, a.GeographicAreaType }));

bearer.MapGet("/questionnaireheadlines", (HttpContext context) =>
{
    lock (gate)
        return seed.Questionnaires.Where(q => Me(context).Questionnaires.Contains(q.Id)).Select(q => new
        {
            q.Id, q.Description, q.Start, q.End, q.MinimumMobileAppVersion,
            Downloads = downloads.GetValueOrDefault(q.Id),
            Iterations = transects.Values.Count(answers => answers.FirstOrDefault()?.QuestionnaireId == q.Id)
        }).ToList();
});

bearer.MapGet("/questionnairefull/{id}", (Guid id, HttpContext context) =>
{
    if (Assigned(context, id) is not { } q)
        return Results.NotFound();
    var served = q with
    {
        Sections = q.Sections.Select(s => s with
        {
            Questions = s.Questions.Select(x => x with { InfoUri = x.InfoUri == null ? null : FileUrl(context.Request, x.InfoUri) }).ToList()
        }).ToList()
    };
    return Results.Ok(new { Questionnaire = served, GeographicAreas = seed.GeographicAreas.Select(a => new { a.GeographicAreaId, a.Description, a.GeographicAreaType }) });
});

bearer.MapGet("/receivedquestionnaire/{id}", (Guid id, HttpContext context) =>
{
    if (Assigned(context, id) == null)
        return Results.NotFound();
    lock (gate) downloads[id] = downloads.GetValueOrDefault(id) + 1;
    return Results.Ok(true);
});

bearer.MapPost("/submitanswers", (Upload upload, HttpContext context) =>
{
    lock (gate)
    {
        foreach (var transect in upload.AnswersForUpload.GroupBy(a => a.TransectId))
        {
            var first = transect.First();
            if (Assigned(context, first.QuestionnaireId) is not { } q)
                return Results.NotFound();
            transects[transect.Key] = transect.ToList();
            if (q.QuestionnaireType != QuestionnaireType.TrackedItem)
                continue;

            if (first.TrackedItemId is { } trackedItemId)
            {
                if (seed.TrackedItems.FirstOrDefault(t => t.TrackedItemId == trackedItemId) is not { } item)
                    return Results.NotFound();
                item.IterationId = transect.Key;
            }
            else if (!seed.TrackedItems.Any(t => t.IterationId == transect.Key))
            {
                var addressQuestions = q.Sections.SelectMany(s => s.Questions)
                    .Where(x => x.AnswerType.HtmlInputType == QuestionnaireHtmlInputType.Address).Select(x => x.QuestionId).ToList();
                seed.TrackedItems.Add(new TrackedItem
                {
                    TrackedItemId = Guid.NewGuid(), QuestionnaireId = q.Id, IterationId = transect.Key,
                    Latitude = first.Latitude, Longitude = first.Longitude,
                    Address = transect.FirstOrDefault(a => addressQuestions.Contains(a.QuestionId))?.Value
                });
            }
        }
    }
    return Results.Ok(new { Success = true });
});

bearer.MapGet("/tracked/{questionnaireId}/{lat}/{lon}/{top}", (Guid questionnaireId, string lat, string lon, int top) =>
{
    double latitude = Coordinate(lat), longitude = Coordinate(lon), scale = Math.Cos(latitude * Math.PI / 180);
    var description = seed.Questionnaires.FirstOrDefault(q => q.Id == questionnaireId)?.Description;
    lock (gate)
        return seed.TrackedItems.Where(t => t.QuestionnaireId == questionnaireId)
            .OrderBy(t => Math.Pow((double)t.Latitude - latitude, 2) + Math.Pow(((double)t.Longitude - longitude) * scale, 2))
            .Take(top)
            .Select(t => new { t.TrackedItemId, t.IterationId, t.Latitude, t.Longitude, t.Address, TrackedItemType = description })
            .ToList();
});

bearer.MapGet("/iteration/{trackedItemId}/{iterationId}", (Guid trackedItemId, Guid iterationId) =>
{
    lock (gate)
    {
        if (!seed.TrackedItems.Any(t => t.TrackedItemId == trackedItemId) || !transects.TryGetValue(iterationId, out var answers))
            return Results.NotFound();
        return Results.Ok(answers.Select(a => new { a.QuestionnaireId, a.QuestionId, AnswerValue = a.Value, AnswerValueId = a.AnswerTypeValueId }).ToList());
    }
});

bearer.MapGet("/getrandomizedassignments", (HttpContext context) =>
{
    var user = Me(context);
    lock (gate)
        return new
        {
            Success = true,
            Assignments = seed.RandomiserSets.Where(s => s.UserId == user.Id && !closedSets.Contains(s.AssignmentId)).SelectMany(s => s.Entries.Select((e, i) => new
            {
                e.Id, UserId = user.Id, UserFullName = user.Name,
                seed.Questionnaires.First(q => q.Id == s.QuestionnaireId).OrganisationId,
                s.AssignmentId, s.QuestionnaireId, e.Latitude, e.Longitude, e.Location,
                Ward = AreasAt(e.Latitude, e.Longitude).FirstOrDefault(a => a.GeographicAreaType == GeographicAreaType.Ward)?.Description ?? "",
                s.ValidityDays, Count = i + 1, TotalCount = s.Entries.Count
            })).ToList()
        };
});

// Closes the user's sets among the given assignment ids; false when none of them is the user's.
object CloseSets(HttpContext context, IEnumerable<Guid> assignmentIds, ILogger logger)
{
    lock (gate)
    {
        var sets = seed.RandomiserSets.Where(s => s.UserId == Me(context).Id && assignmentIds.Contains(s.AssignmentId)).ToList();
        sets.ForEach(s => { closedSets.Add(s.AssignmentId); logger.LogInformation("Randomiser set {AssignmentId} closed", s.AssignmentId); });
        return new { Success = sets.Any() };
    }
}

bearer.MapPost("/notifyrandomizedassignmentcompleted", ([FromBody] Guid assignmentId, HttpContext context, ILogger<Program> logger) =>
    CloseSets(context, new[] { assignmentId }, logger));

bearer.MapPost("/ReportIncompleteRandomizedAssignments", (List<ReportedEntry> entries, HttpContext context, ILogger<Program> logger) =>
{
    foreach (var entry in entries)
        logger.LogInformation("Randomiser entry {Id} of set {AssignmentId} reported incomplete", entry.Id, entry.AssignmentId);
    return CloseSets(context, entries.Select(e => e.AssignmentId).Distinct(), logger);
});

app.Run();

record Credentials(string? Email, string? Password);
record AuthorizationResponse(int StatusCode, string Token, string? ParentWelcomeMessage, string? ChildWelcomeMessage, Guid UserId,
    IDictionary<string, string>? Settings, string? Message);
record Upload(List<Answer> AnswersForUpload, bool IsUpdate);
record ReportedEntry(Guid Id, Guid AssignmentId);

class Seed
{
    public string ToolbarImage { get; set; } = "";
    public List<User> Users { get; set; } = new();
    public List<Area> GeographicAreas { get; set; } = new();
    public List<Questionnaire> Questionnaires { get; set; } = new();
    public List<TrackedItem> TrackedItems { get; set; } = new();
    public List<RandomiserSet> RandomiserSets { get; set; } = new();
}

class User
{
    public Guid Id { get; set; }
    public string Email { get; set; } = "";
    public string Password { get; set; } = "";
    public string Name { get; set; } = "";
    public string? ParentWelcomeMessage { get; set; }
    public string? ChildWelcomeMessage { get; set; }
    public List<Guid> Questionnaires { get; set; } = new();
    public Dictionary<string, string> Settings { get; set; } = new();
}

class Area
{
    public Guid GeographicAreaId { get; set; }
    public string Description { get; set; } = "";
    public GeographicAreaType GeographicAreaType { get; set; }
    public double South { get; set; }
    public double West { get; set; }
    public double North { get; set; }
    public double East { get; set; }
}

// The questionnaire as the app reads it (DtoQuestionnaire and the Dtos below it).
record Questionnaire
{
    public Guid Id { get; set; }
    public Guid OrganisationId { get; set; }
    public string Description { get; set; } = "";
    public DateTime? Start { get; set; }
    public DateTime? End { get; set; }
    public string? UsageNotes { get; set; }
    public bool Enabled { get; set; } = true;
    public bool ReadyForUse { get; set; } = true;
    public MobileAppVersion MinimumMobileAppVersion { get; set; } = MobileAppVersion.Version2;
    public QuestionnaireType QuestionnaireType { get; set; }
    public List<Section> Sections { get; set; } = new();
}

record Section
{
    public Guid SectionId { get; set; }
    public Guid? SectionGroupId => SectionGroup?.SectionGroupId;
    public string Name { get; set; } = "";
    public bool Enabled { get; set; } = true;
    public int DisplayOrder { get; set; }
    public bool EnableImages { get; set; }
    public int QuestionIterations { get; set; } = 1;
    public SectionType SectionType { get; set; }
    public Guid? ConditionalQuestion1 { get; set; }
    public Guid? ConditionalAnswerTypeValue1 { get; set; }
    public Guid? ConditionalQuestion2 { get; set; }
    public Guid? ConditionalAnswerTypeValue2 { get; set; }
    public ConditionType? ConditionType { get; set; }
    public SectionGroup? SectionGroup { get; set; }
    public List<Question> Questions { get; set; } = new();
}

record SectionGroup(Guid SectionGroupId, string Name, bool Enabled = true);

record Question
{
    public Guid QuestionId { get; set; }
    public string QuestionText { get; set; } = "";
    public int DisplayOrder { get; set; }
    public string? InfoUri { get; set; }
    public AnswerType AnswerType { get; set; } = new();
}

class AnswerType
{
    public Guid AnswerTypeId { get; set; }
    public string Description { get; set; } = "";
    public AnswerValueType ValueType { get; set; }
    public QuestionnaireHtmlInputType HtmlInputType { get; set; } = QuestionnaireHtmlInputType.SingleLineText;
    public bool Mandatory { get; set; }
    public bool RequiresValidation { get; set; }
    public decimal? MinValue { get; set; }
    public decimal? MaxValue { get; set; }
    public string? RegexValue { get; set; }
    public int MinRequiredAnswers { get; set; }
    public bool Enabled { get; set; } = true;
    public SystemType? SystemType { get; set; }
    public bool DisplayForInProgressOnMobile { get; set; }
    public List<AnswerTypeValue> AnswerTypeValues { get; set; } = new();
}

class AnswerTypeValue
{
    public Guid AnswerTypeValueId { get; set; }
    public Guid AnswerTypeId { get; set; }
    public string Value { get; set; } = "";
    public string? Alias { get; set; }
    public bool Enabled { get; set; } = true;
}

// One answer row as the app sends it (SubmitAnswer); the seed's tracked items hold their latest iteration's rows.
class Answer
{
    public Guid QuestionnaireId { get; set; }
    public Guid TransectId { get; set; }
    public Guid? TrackedItemId { get; set; }
    public Guid QuestionId { get; set; }
    public Guid AnswerTypeId { get; set; }
    public Guid? AnswerTypeValueId { get; set; }
    public int AnswerIteration { get; set; }
    public string? Value { get; set; }
    public decimal Latitude { get; set; }
    public decimal Longitude { get; set; }
    public DateTime TimeAnswered { get; set; }
}

class TrackedItem
{
    public Guid TrackedItemId { get; set; }
    public Guid QuestionnaireId { get; set; }
    public Guid IterationId { get; set; }
    public decimal Latitude { get; set; }
    public decimal Longitude { get; set; }
    public string? Address { get; set; }
    public List<Answer> Answers { get; set; } = new();
}

class RandomiserSet
{
    public Guid AssignmentId { get; set; }
    public Guid UserId { get; set; }
    public Guid QuestionnaireId { get; set; }
    public int ValidityDays { get; set; }
    public List<RandomiserEntry> Entries { get; set; } = new();
}

record RandomiserEntry(Guid Id, double Latitude, double Longitude, string Location);

// The enums the app reads, by the names and numbers of 004's ZenneVio.Infrastructure.Enumerations.
enum GeographicAreaType { Ward = 1, LocalAuthority = 2, LowerSuperOutputArea = 3, Custom = 4 }
enum QuestionnaireType { Standard, TrackedItem }
enum SectionType { Default, Start, End }
enum ConditionType { And, Or }
enum AnswerValueType { Text, Number, Date, Time }
enum QuestionnaireHtmlInputType { SingleLineText = 1, Radio, Checkbox, List, MultiLineText, Address }
enum SystemType { Default, SectionImage }
enum MobileAppVersion { Version1 = 100, Version2 = 101 }
