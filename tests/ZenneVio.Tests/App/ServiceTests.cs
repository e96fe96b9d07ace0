/*
 * Resolves the app's services through ViewModelLocator and runs them against TestServer. The tests
 * cover sign-in and the settings it applies, questionnaire download and deletion, and a survey
 * that is saved, restored and sent. They also cover tracked items, randomiser sets and GPS
 * navigation. Most tests begin with TestDevice.SignInAsync, which returns the transect service,
 * and TestDevice.DownloadAsync, which stores a questionnaire. They then check both the service's
 * lists and the repositories behind them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Geolocator;
using Xunit;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Models.Randomiser;
using ZenneVio.Core.Services.BrandingService;
using ZenneVio.Core.Services.GpsNavigation;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Core.Services.TrackedItemService;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Core.Services.TransectSubmittedService;
using ZenneVio.Helpers;
using ZenneVio.Models.Questionnaires;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.RequestProvider;
using ZenneVio.ViewModels.Base;

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The app's services as ViewModelLocator joins them, against the server stand-in.
    /// </summary>
    [Collection(nameof(TestServer))]
    public class ServiceTests
    {
        /// <summary>
        /// The id the server gives the test account on sign-in; stored transects are looked up
        /// under it.
        /// </summary>
        private static readonly Guid Ann = Guid.Parse("10000000-0000-0000-0000-000000000001");
        private static readonly Guid StreetSurvey = TestDevice.StreetSurvey;
        private static readonly Guid LitterBin = TestDevice.LitterBin;

        private static T Get<T>() => ViewModelLocator.Resolve<T>();

        private static Task<ITransectService> SignInAsync() => TestDevice.SignInAsync();

        private static Task<Questionnaire> DownloadAsync(ITransectService service, Guid id) => TestDevice.DownloadAsync(service, id);

        [Fact]
        public async Task SigningInAppliesTheServersSettingsAndFetchesTheBranding()
        {
            // Starts the device without signing in and points it at TestServer, so the login below
            // is the first one.
            TestDevice.Start();
            TestServer.Use();
            var identity = Get<IIdentityService>();

            // A wrong password fails and leaves no access token behind.
            Assert.False(await identity.LoginAsync("ann@example.org", "wrong"));
            Assert.True(string.IsNullOrEmpty(Settings.AuthAccessToken));
            Assert.True(await identity.LoginAsync("ann@example.org", "kendal-ann"));
            Assert.Equal(Ann, Settings.UserId);
            // A successful sign-in copies the server's randomiser title, in-progress limit and
            // enabled flag into Settings.
            Assert.Equal(("Random streets", 1, true), (Settings.RandomiserTitle, Settings.RandomiserInProgressLimit, Settings.RandomiserEnabled));
            Assert.True(Settings.TrackedItemsEnabled && Settings.TransectSubmittedCountEnabled && Settings.AddExistingImage);
            // The toolbar branding is fetched as part of the login.
            Assert.NotNull(Get<IBrandingService>().GetBranding(EBranding.Toolbar));

            // Password reset succeeds for a known email and fails for an unknown one.
            Assert.True(await identity.ResetPasswordAsync("ann@example.org"));
            Assert.False(await identity.ResetPasswordAsync("nobody@example.org"));

            // The first logout succeeds and drops the branding. A second logout returns false
            // because nobody is signed in.
            Assert.True(identity.Logout());
            Assert.Null(Get<IBrandingService>().GetBranding(EBranding.Toolbar));
            Assert.False(identity.Logout());
        }

        [Fact]
        public async Task ADownloadedQuestionnaireIsStoredWithItsHelpAndTheServerIsTold()
        {
            var service = await SignInAsync();
            // Both questionnaires are listed in this order, and neither is downloaded yet.
            Assert.Equal(new[] { "Litter bin", "Street cleanliness survey" }, service.Questionnaires.Select(q => q.Description));
            Assert.DoesNotContain(service.Questionnaires, q => q.Downloaded);
            var requests = Get<IRequestProvider>();
            // Reads the street survey's Downloads count from the headlines endpoint. Comparing it
            // before and after the download shows that the server was told.
            Task<int> DownloadsAsync() => requests.GetAsync<List<DtoQuestionnaireHeadline>>(GlobalSetting.Instance.QuestionnaireHeadlinesEnpoint, Settings.AuthAccessToken)
                .ContinueWith(t => t.Result.Single(h => h.Id == StreetSurvey).Downloads);
            var downloads = await DownloadsAsync();

            var sqliteId = (await DownloadAsync(service, StreetSurvey)).SqliteId;
            var stored = await Get<IQuestionnaireRepository>().GetQuestionnaireAsync(sqliteId);
            Assert.Equal(new[] { "Start", "Street", "Litter counts", "Graffiti", "Finish" }, stored.Sections.Select(s => s.Name));
            // The third section's second question has the four answer values A to D.
            Assert.Equal(new[] { "A", "B", "C", "D" }, stored.Sections[2].Questions[1].AnswerType.AnswerTypeValues.Select(v => v.Value));
            // The first question with an InfoUri has its help stored locally; the file's content
            // begins with "%PDF".
            var help = stored.Sections.SelectMany(s => s.Questions).First(q => q.InfoUri != null).LocalInfoUri;
            Assert.StartsWith("%PDF", File.ReadAllText(help));
            Assert.Equal(downloads + 1, await DownloadsAsync());

            // Only after a refresh does the service's list mark the street survey as downloaded.
            await service.RefreshQuestionnairesAsync();
            Assert.True(service.Questionnaires.Single(q => q.Id == StreetSurvey).Downloaded);

            // Deleting removes the listed questionnaires, the stored questionnaire and its help
            // file.
            await service.DeleteQuestionnairesAsync();
            Assert.Empty(service.Questionnaires);
            Assert.Null(await Get<IQuestionnaireRepository>().GetQuestionnaireAsync(sqliteId));
            Assert.False(File.Exists(help));
        }

        [Fact]
        public async Task ASurveyKeepsEveryAnswerKindAndIsSentLaterThenNow()
        {
            var service = await SignInAsync();
            var submitted = Get<ITransectSubmittedService>();
            var questionnaire = await DownloadAsync(service, StreetSurvey);
            // Sets the position the geolocator reports, which the start iteration's location is
            // read from below.
            CrossGeolocator.GivePosition(54.3285, -2.7465);

            // Null means the transect is not tied to a randomiser entry; RandomiserTests passes an
            // entry id here instead.
            Assert.True(await service.InitialiseNewInProgressTransectAsync(questionnaire.SqliteId, null));
            var transect = service.InProgressTransect;
            var start = transect.PreSectionIterations[0].CreateIteration();
            start.Location = await transect.GetLocationAsync(true);
            TestDevice.Answer(start, "Litter and graffiti", "Wet");
            // Visibility is worked out from the start answers before saving; "Litter and graffiti"
            // keeps the Graffiti section visible.
            transect.SetSectionIterationVisibility(new List<Iteration> { start });
            await service.SaveIterationsAsync(start);

            var iterations = transect.StandardSectionIterations.Select(s => s.CreateIteration()).ToList();
            iterations.ForEach(i => i.Location = start.Location);
            // The Street section takes text, address, date, time and image answers. The next line
            // gives Litter counts a number, a single choice and a multiple choice.
            TestDevice.Answer(iterations[0], "Stricklandgate", "1 Stricklandgate, Kendal", new DateTime(2026, 12, 18), new TimeSpan(10, 15, 0), new byte[] { 9, 8, 7 });
            TestDevice.Answer(iterations[1], 12, "B", new[] { "Paper", "Cans" });
            TestDevice.Answer(iterations[2], "Tags on the wall", "No");
            var end = transect.PostSectionIterations[0].CreateIteration();
            end.Location = start.Location;
            TestDevice.Answer(end, "Done");
            await service.SaveIterationsAsync(iterations.Append(end).ToArray());

            Assert.True(transect.StandardSectionIterations.All(s => s.IsVisible && s.Validate()));
            var saved = service.Transects.Single();
            // The saved transect's Information shows the street name and the litter count.
            Assert.Equal(new[] { "Stricklandgate", "12" }, saved.Information.Select(i => i.Answer));

            // Restoring reloads the transect from storage. Its answers are compared as strings, in
            // the order start, standard sections, finish.
            Assert.True(await service.RestoreInProgressTransectAsync(saved));
            var restored = service.InProgressTransect.SectionIterations.SelectMany(s => s.Iterations).SelectMany(i => i.Answers).Select(a => a.ToString());
            Assert.Equal(new[] { start }.Concat(iterations).Append(end).SelectMany(i => i.Answers).Select(a => a.ToString()), restored);
            // The ward is looked up from the location and survives the save and restore.
            Assert.Equal("Kendal Fell", service.InProgressTransect.SectionIterations[0].Iterations[0].Location.Ward);

            // Sending later only marks the transect complete and keeps it in the list. Sending now
            // removes it from the list and from the repository, and records a submission.
            await service.SendTransectLaterAsync(saved.Id);
            Assert.True(service.Transects.Single().Complete);

            Assert.True(await service.SendTransectNowAsync(saved.Id));
            Assert.Empty(service.Transects);
            Assert.Empty(await Get<ITransectRepository>().GetAllTransectsAsync(Ann));
            Assert.Equal(saved.Id, submitted.Submissions.Single().TransectId);
        }

        [Fact]
        public async Task ASentTrackedItemIsServedNearbyAndOpensWithItsAnswers()
        {
            var service = await SignInAsync();
            var questionnaire = await DownloadAsync(service, LitterBin);
            Assert.True(await service.InitialiseNewInProgressTransectAsync(questionnaire.SqliteId, null));
            var bin = service.InProgressTransect.StandardSectionIterations[0].CreateIteration();
            bin.Location = new Location(54.3291, -2.7452);
            TestDevice.Answer(bin, "3 Finkle Street, Kendal", "Damaged", 75, new DateTime(2026, 12, 1));
            await service.SaveIterationsAsync(bin);
            // Sending the litter bin survey is what makes it a tracked item on the server.
            Assert.True(await service.SendTransectNowAsync(service.InProgressTransect.TransectId));

            var trackedItems = Get<ITrackedItemService>();
            CultureInfo.CurrentCulture = new CultureInfo("de-DE"); // nearest first on a German phone too
            // The nearest item is first, so it is the one just sent, at the same point.
            var item = (await trackedItems.GetTrackedItemsAsync(LitterBin, 54.3291, -2.7452)).First();
            // The item's IterationId is the transect id, which links the item back to the survey
            // that created it.
            Assert.Equal(("3 Finkle Street, Kendal", service.InProgressTransect.TransectId), (item.Address, item.IterationId));
            var answers = await trackedItems.GetTrackedItemAnswersAsync(item.Id, item.IterationId);

            // Restoring a tracked item opens an update transect, with TrackedItemId and IsUpdate
            // set and the sent answers filled in.
            Assert.True(await service.RestoreTrackedItemTransectAsync(item, answers));
            var update = service.InProgressTransect;
            Assert.Equal((item.Id, true), (update.TrackedItemId, update.IsUpdate));
            Assert.Equal(bin.Answers.Select(a => a.ToString()), update.StandardSectionIterations[0].Iterations.Single().Answers.Select(a => a.ToString()));
        }

        [Fact]
        public async Task RandomiserAssignmentsAreMergedWithTheStartedOnesAndReported()
        {
            await SignInAsync();
            var repository = Get<IRandomiserRepository>();

            // The first refresh merges the server's assignments successfully.
            var first = await repository.RefreshRandomiserSetsAsync();
            Assert.Equal(MergeResultOutcome.Success, first.Result);
            var sets = first.Value;
            Assert.True(sets.StartRandomiserSet(sets.Sets[0].Id));
            // Saving the started entries lets the next refresh merge their in-progress state with
            // the server's assignments. The set ids stay the same, and the limit of one stays
            // used.
            await repository.SaveRandomiserSetEntriesAsync(sets.Sets[0].Items);

            var again = (await repository.RefreshRandomiserSetsAsync()).Value;
            Assert.Equal(sets.Sets.Select(s => s.Id), again.Sets.Select(s => s.Id));
            Assert.Equal(RandomiserSetState.InProgress, again.Sets[0].State);
            Assert.False(again.CanStartRnndomiserSet());

            // Reporting one set expired and the other complete leaves the server with no sets to
            // return on refresh.
            Assert.True(await repository.ReportRandomiserSetExpiredAsync(sets.Sets[1].Id));
            Assert.True(await repository.ReportRandomiserSetCompleteAsync(sets.Sets[0].Id));
            Assert.Empty((await repository.RefreshRandomiserSetsAsync()).Value.Sets);
        }

        [Fact]
        public async Task GpsNavigationHandsTheLocationToTheMapApp()
        {
            TestDevice.Start();
            var screen = new StringWriter();
            var console = Console.Out;
            // Navigation output goes to Console, so it is captured here. The finally block puts
            // the old writer back even if the call throws, so later tests still write to the real
            // console.
            Console.SetOut(screen);
            try
            {
                await Get<IGpsNavigationService>().StartNavigationAsync(new Location(54.3285, -2.7465, "1 Stricklandgate, Kendal", string.Empty));
            }
            finally
            {
                Console.SetOut(console);
            }

            // The map app receives the latitude and longitude followed by the address.
            Assert.Contains("54.3285, -2.7465: 1 Stricklandgate, Kendal", screen.ToString());
        }
    }
}
