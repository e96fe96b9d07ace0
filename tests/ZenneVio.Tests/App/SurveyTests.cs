/*
 * Follows the survey screens' view models as the app navigates. A test executes a command,
 * TestDevice.NavigatedAsync reports the page name and parameter that navigation was asked for, and
 * OpenAsync resolves that view model and initialises it with the parameter. BackAsync expects a
 * back or root navigation instead. UntilAsync polls a condition for commands whose work carries on
 * after Execute returns. The tests cover the start page, section editing and validation, moving a
 * location, sending now or later, tracked item updates, and randomiser sets from start through to
 * the report.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Geolocator;
using Xunit;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Models.Randomiser;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Core.Services.TrackedItemService;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Core.ViewModels;
using ZenneVio.Helpers;
using ZenneVio.Models.Questionnaires;
using ZenneVio.Services.RequestProvider;
using ZenneVio.ViewModels;
using ZenneVio.ViewModels.Base;

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The survey screens' view models as ViewModelLocator resolves them, followed from page to page
    /// as the app navigates, against the server stand-in.
    /// </summary>
    [Collection(nameof(TestServer))]
    public class SurveyTests
    {
        private static readonly Guid StreetSurvey = TestDevice.StreetSurvey;
        private static readonly Guid LitterBin = TestDevice.LitterBin;
        /// <summary>
        /// Snackbar text shown whenever a command is refused because answers fail validation.
        /// </summary>
        private const string FixErrors = "Please fix any validation errors and try again.";

        private static T Get<T>() => ViewModelLocator.Resolve<T>();

        /// <summary>
        /// Opens the page the app went to: its view model, started with the navigation's parameter.
        /// </summary>
        private static async Task<T> OpenAsync<T>() where T : ViewModelBase
        {
            // Navigations are taken in order. The page name must equal T's type name, so a
            // navigation to the wrong page fails here.
            var (to, parameter) = await TestDevice.NavigatedAsync();
            Assert.Equal(typeof(T).Name, to);
            var viewModel = Get<T>();
            await viewModel.InitializeAsync(parameter);
            return viewModel;
        }

        /// <summary>
        /// A page's save ends with "back", and the finish page ends with "root" once it has sent.
        /// </summary>
        private static async Task BackAsync(string to = "back") => Assert.Equal(to, (await TestDevice.NavigatedAsync()).To);

        private static async Task UntilAsync(Func<bool> done)
        {
            // Polls every 50 ms and fails after 600 tries, which is about 30 seconds.
            for (var i = 0; !done(); i++)
            {
                Assert.True(i < 600);
                await Task.Delay(50);
            }
        }

        private static async Task<Questionnaire> SignInAndDownloadAsync(Guid id)
        {
            // The position is set before the download, so that later start pages read it.
            CrossGeolocator.GivePosition(54.3285, -2.7465);
            return await TestDevice.DownloadAsync(await TestDevice.SignInAsync(), id);
        }

        /// <summary>
        /// Starts a transect from the questionnaires page, answers the start page's first question
        /// with the given choice, and returns the sections page.
        /// </summary>
        private static async Task<AnswerTransectViewModel> StartAsync(Questionnaire questionnaire, string surveying)
        {
            Get<QuestionnairesViewModel>().StartTransectCommand.Execute(questionnaire);
            var start = await OpenAsync<StartTransectViewModel>();
            TestDevice.Answer(start.FirstIteration, surveying);
            start.AnswerTransectCommand.Execute(null);
            return await OpenAsync<AnswerTransectViewModel>();
        }

        /// <summary>
        /// Edits the first iteration of the standard section at this index: 0 is Street, 1 is
        /// Litter counts and 2 is Graffiti.
        /// </summary>
        private static async Task<QuestionsViewModel> EditAsync(AnswerTransectViewModel sections, int section)
        {
            sections.EditIterationCommand.Execute(sections.InProgressTransect.StandardSectionIterations[section].FirstIteration);
            return await OpenAsync<QuestionsViewModel>();
        }

        /// <summary>
        /// The street survey's Iterations count on the server, which goes up by one for each survey
        /// that reaches it.
        /// </summary>
        private static async Task<int> SurveysOnServerAsync() =>
            (await Get<IRequestProvider>().GetAsync<List<DtoQuestionnaireHeadline>>(GlobalSetting.Instance.QuestionnaireHeadlinesEnpoint, Settings.AuthAccessToken))
            .Single(h => h.Id == StreetSurvey).Iterations;

        [Fact]
        public async Task AStartedSurveyAnswersItsStartSectionWhereTheDeviceIs()
        {
            // A phone set to German writes numbers with a decimal comma.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var questionnaire = await SignInAndDownloadAsync(StreetSurvey);
            Get<QuestionnairesViewModel>().StartTransectCommand.Execute(questionnaire);
            var start = await OpenAsync<StartTransectViewModel>();
            var iteration = start.Iterations.Single();
            // The start iteration takes the device position, and its ward is looked up from that
            // position.
            Assert.Equal(("Start", 54.3285, "Kendal Fell"), (iteration.Section.Name, iteration.Location.Latitude, iteration.Location.Ward));

            // Continuing with no answers is refused with the snackbar, and the first question
            // shows the required error.
            start.AnswerTransectCommand.Execute(null);
            Assert.Equal(FixErrors, TestDevice.Snackbars.Single());
            Assert.Equal(new[] { "Answer is required." }, ((SingleSelectionAnswer)iteration.Answers[0]).Errors);

            // Answering again changes the Graffiti section's visibility: it is shown for litter
            // and graffiti and hidden for litter only.
            foreach (var (surveying, graffiti) in new[] { ("Litter and graffiti", true), ("Litter only", false) })
            {
                TestDevice.Answer(iteration, surveying, "Wet");
                start.AnswerTransectCommand.Execute(null);
                var sections = await OpenAsync<AnswerTransectViewModel>();
                Assert.Equal(graffiti, sections.InProgressTransect.StandardSectionIterations.Single(s => s.Section.Name == "Graffiti").IsVisible);
            }

            // The start iteration has been saved, and both passes used one stored transect.
            Assert.NotEqual(0, iteration.SqliteId);
            Assert.Single(Get<ITransectService>().Transects);
        }

        [Fact]
        public async Task SectionsAreAnsweredRecordByRecordAndFinishedOnlyWhenValid()
        {
            var sections = await StartAsync(await SignInAndDownloadAsync(StreetSurvey), "Litter and graffiti");
            var street = await EditAsync(sections, 0);
            // Editing works on a copy, and only Save puts it back in place of the section's first
            // iteration.
            Assert.NotSame(sections.InProgressTransect.StandardSectionIterations[0].FirstIteration, street.Iteration);
            TestDevice.Answer(street.Iteration, "Stricklandgate", "1 Stricklandgate, Kendal", new DateTime(2026, 12, 18), new TimeSpan(10, 15, 0), new byte[] { 9, 8, 7 });
            street.SaveCommand.Execute(null);
            await BackAsync();
            Assert.Same(street.Iteration, sections.InProgressTransect.StandardSectionIterations[0].FirstIteration);

            var litter = sections.InProgressTransect.StandardSectionIterations[1];
            // Adds a second Litter counts record that is only partly answered, so finishing is
            // refused and the section reports itself invalid.
            sections.AddIterationCommand.Execute(litter);
            var record = await OpenAsync<QuestionsViewModel>();
            TestDevice.Answer(record.Iteration, 12);
            record.SaveCommand.Execute(null);
            await BackAsync();

            sections.FinishTransectCommand.Execute(null);
            Assert.Equal(FixErrors, TestDevice.Snackbars.Last());
            Assert.False(litter.IsValid);
            Assert.True(sections.InProgressTransect.StandardSectionIterations[2].FirstIterationIsValidIsIVisible);

            // Fully answering the first record makes finishing possible once Graffiti is answered
            // too.
            record = await EditAsync(sections, 1);
            TestDevice.Answer(record.Iteration, 12, "B", new[] { "Paper", "Cans" });
            record.SaveCommand.Execute(null);
            await BackAsync();
            var graffiti = await EditAsync(sections, 2);
            TestDevice.Answer(graffiti.Iteration, "Tags on the wall", "No");
            graffiti.SaveCommand.Execute(null);
            await BackAsync();

            sections.FinishTransectCommand.Execute(null);
            await OpenAsync<FinishTransectViewModel>();
            // Finishing opens the finish page, and the stored transect's Information shows the
            // street name and the count.
            Assert.Equal(new[] { "Stricklandgate", "12" }, Get<ITransectService>().Transects.Single().Information.Select(i => i.Answer));
        }

        [Fact]
        public async Task AnIterationsLocationIsMovedOnTheMap()
        {
            var sections = await StartAsync(await SignInAndDownloadAsync(StreetSurvey), "Litter only");
            var street = await EditAsync(sections, 0);
            street.StartLocationEditCommand.Execute(null);
            // The map page opens at the iteration's location, with its ward.
            var map = await OpenAsync<UpdateIterationLocationViewModel>();
            Assert.Equal("Kendal Fell", map.Location.Ward);

            // Moving the location gives it a new ward, which is passed back to the Street
            // iteration.
            map.Location = new Location(54.34, -2.74);
            map.UpdateIterationLocationCommand.Execute(null);
            await BackAsync();
            Assert.Equal((54.34, "Kendal Strickland"), (street.Iteration.Location.Latitude, street.Iteration.Location.Ward));

            street.SaveCommand.Execute(null);
            await BackAsync();
            var service = Get<ITransectService>();
            // After a restore the moved location is kept. A new sections view model, initialised
            // with null, shows the restored transect.
            Assert.True(await service.RestoreInProgressTransectAsync(service.Transects.Single()));
            Assert.Equal("Kendal Strickland", service.InProgressTransect.StandardSectionIterations[0].FirstIteration.Location.Ward);
            var continued = Get<AnswerTransectViewModel>();
            await continued.InitializeAsync(null);
            // The Graffiti iteration still has the start position, so only the edited iteration
            // moved.
            Assert.Equal(54.3285, (await EditAsync(continued, 2)).Iteration.Location.Latitude);
        }

        [Fact]
        public async Task AFinishedSurveyIsSentNowOrLaterFromTheSurveysTab()
        {
            var questionnaire = await SignInAndDownloadAsync(StreetSurvey);
            var sent = await SurveysOnServerAsync();

            // The first pass sends now and the second sends later.
            foreach (var later in new[] { false, true })
            {
                var sections = await StartAsync(questionnaire, "Litter only");
                var street = await EditAsync(sections, 0);
                TestDevice.Answer(street.Iteration, "Stricklandgate", "1 Stricklandgate, Kendal", new DateTime(2026, 12, 18));
                street.SaveCommand.Execute(null);
                await BackAsync();
                sections.FinishTransectCommand.Execute(null);
                var finish = await OpenAsync<FinishTransectViewModel>();
                TestDevice.Answer(finish.Iterations.Single(), "Clean street");
                (later ? finish.SendLaterCommand : finish.SendNowCommand).Execute(null);
                await BackAsync("root");
            }

            // Only the survey sent now has reached the server at this point.
            Assert.Equal(sent + 1, await SurveysOnServerAsync());
            var surveys = Get<TransectsViewModel>();
            Assert.True(surveys.TransectService.Transects.Single().Complete);
            // Sending from the Surveys tab runs in the background while IsBusy is set. When it
            // ends, the list is empty and the server count has gone up by one more.
            surveys.SendAllCompleteTransectsCommand.Execute(null);
            await UntilAsync(() => !surveys.IsBusy);
            Assert.Equal("Complete surveys successfully sent.", TestDevice.Snackbars.Last());
            Assert.Empty(surveys.TransectService.Transects);
            Assert.Equal(sent + 2, await SurveysOnServerAsync());
        }

        [Fact]
        public async Task AnOpenedTrackedItemIsChangedAndSentAsAnUpdate()
        {
            await SignInAndDownloadAsync(LitterBin);
            var trackedItems = Get<TrackedItemsViewModel>();
            await trackedItems.InitializeAsync(null);
            // Tracked items load in the background, so the test waits until loading ends with
            // items present.
            await UntilAsync(() => !trackedItems.IsBusy && trackedItems.TrackedItems.Any());
            var item = trackedItems.TrackedItems.First();
            await trackedItems.TrackedItemSelectedAsync(item);
            var start = await OpenAsync<StartTrackedItemViewModel>();
            start.AnswerTransectCommand.Execute(null);
            var sections = await OpenAsync<AnswerTransectViewModel>();

            var bin = await EditAsync(sections, 0);
            // The update starts at the item's own location.
            Assert.Equal(item.Latitude, bin.Iteration.Location.Latitude);
            TestDevice.Answer(bin.Iteration, item.Address, "Missing");
            bin.SaveCommand.Execute(null);
            await BackAsync();
            sections.FinishTransectCommand.Execute(null);
            (await OpenAsync<FinishTransectViewModel>()).SendNowCommand.Execute(null);
            await BackAsync("root");

            var service = Get<ITrackedItemService>();
            var updated = (await service.GetTrackedItemsAsync(LitterBin, item.Latitude, item.Longitude)).Single(i => i.Id == item.Id);
            Assert.Equal(sections.InProgressTransect.TransectId, updated.IterationId);
            // The second answer is the condition question, whose stored answer on the server is
            // now "Missing".
            var condition = bin.Iteration.Answers[1].Question.Id;
            Assert.Equal("Missing", (await service.GetTrackedItemAnswersAsync(item.Id, updated.IterationId)).Single(a => a.QuestionId == condition).AnswerValue);

            // Once the tab is let go (signed out), clearing the questionnaires (a new server) leaves it alone.
            await UntilAsync(() => !trackedItems.IsBusy);
            trackedItems.Cleanup();
            await Get<ITransectService>().DeleteQuestionnairesAsync();
            Assert.Empty(trackedItems.Feedback);
        }

        [Fact]
        public async Task ARandomiserSetIsSurveyedFromItsMapThenSentAndReportedAndAnExpiredSetReported()
        {
            CrossGeolocator.GivePosition(54.3285, -2.7465);
            await TestDevice.SignInAsync();
            var questionnaires = Get<QuestionnairesViewModel>();
            await questionnaires.InitializeAsync(null);
            var castle = questionnaires.RandomiserSets.Single(s => s.Ward == "Kendal Castle").Id;
            questionnaires.StartRandomiserSetCommand.Execute(castle);
            var map = await OpenAsync<RandomiserSetViewModel>();
            var changes = new List<string>();
            // Records property changes, to count how often the entry list is raised.
            map.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);
            // Every entry needs its questionnaire. Downloading it for the first entry lets every
            // entry start, so all entries share it.
            Assert.All(map.RandomiserSetEntries, e => Assert.True(e.ShouldDownload));
            map.DownloadQuestionnaireCommand.Execute(map.RandomiserSetEntries[0]);
            await UntilAsync(() => map.RandomiserSetEntries.All(e => e.ShouldStart));

            // Sets the map's visible region; only entries inside it are listed as visible.
            map.VisibleRegionChangedCommand.Execute(new VisibleRegion(new Location(54.335, -2.742), new Location(54.330, -2.745), new Location(54.340, -2.738)));
            Assert.Equal(new[] { "Castle Street, Kendal", "Windermere Road, Kendal" }, map.VisibleRandomiserSetEntries.Select(e => e.Location));
            map.ViewRandomiserSetEntryDetailsCommand.Execute(map.RandomiserSetEntries.Cast<ILocationMapItem>().ToList());
            Assert.Equal("Windermere Road, Kendal", map.SelectedRandomiserSetEntries[0].Location);

            // Iterates a copy, because each started entry leaves RandomiserSetEntries; the list is
            // empty after the loop.
            foreach (var entry in map.RandomiserSetEntries.ToList())
            {
                map.StartTransectCommand.Execute(entry);
                var start = await OpenAsync<StartTransectViewModel>();
                Assert.Equal(entry.Location, start.InProgressTransect.DefaultAddress);
                TestDevice.Answer(start.FirstIteration, "Litter only");
                start.AnswerTransectCommand.Execute(null);
                await OpenAsync<AnswerTransectViewModel>();
                Assert.True(entry.ShouldContinue);
                await Get<ITransectService>().SendTransectLaterAsync(start.InProgressTransect.TransectId);
            }
            Assert.Empty(map.RandomiserSetEntries);
            // RandomiserSetEntries is raised three times over the loop.
            Assert.Equal(3, changes.Count(c => c == nameof(map.RandomiserSetEntries)));

            // Sending is offered only once the set has unsent complete surveys. After sending, the
            // set becomes Complete.
            await UntilAsync(() => questionnaires.RandomiserSets.Single(s => s.Id == castle).HasUnsentCompleteTransects);
            questionnaires.SendCompleteTransectsCommand.Execute(castle);
            await UntilAsync(() => questionnaires.RandomiserSets.Single(s => s.Id == castle).State == RandomiserSetState.Complete);
            Assert.Contains("Complete surveys successfully sent.", TestDevice.Snackbars);

            var fell = questionnaires.RandomiserSets.Single(s => s.Ward == "Kendal Fell").Id;
            questionnaires.StartRandomiserSetCommand.Execute(fell);
            await TestDevice.NavigatedAsync();
            var repository = Get<IRandomiserRepository>();
            var started = await repository.GetRandomiserSetAsync(fell);
            // Moves the start back seven days, the set's validity, so the refresh finds the set
            // Expired and reports it.
            started.Items.ForEach(e => e.StartedAt = e.StartedAt.Value.AddDays(-7));
            await repository.SaveRandomiserSetEntriesAsync(started.Items);
            questionnaires.RefreshContentCommand.Execute(null);
            await UntilAsync(() => questionnaires.RandomiserSets.Single(s => s.Id == fell).State == RandomiserSetState.Expired);
            await UntilAsync(() => !questionnaires.IsBusy);

            // With one set complete and the other expired and reported, the server has no sets
            // left to return.
            Assert.Empty((await repository.RefreshRandomiserSetsAsync()).Value.Sets);
        }
    }
}
