/*
 * Drives the app's tab screens through a TestPhone host process and checks its printed screen
 * text. Each test first calls TestDevice.SignInAsync, which gives the run a fresh HOME folder and
 * server and signs ann in. Only then does it open a phone, because Phone() reads HOME when it is
 * called. The host then starts on the signed-in storage. Some tests also seed data through the
 * returned service before the phone starts.
 */
using System;
using System.Threading.Tasks;
using Xunit;
using ZenneVio.Core.Models.Questionnaires;

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The tab screens as a user sees and touches them on the phone, signed in as ann.
    /// </summary>
    [Collection(nameof(TestServer))]
    public class TabTests
    {
        /// <summary>
        /// Screen lines reach the test joined by Environment.NewLine, so a text spanning two screen
        /// lines must use it too.
        /// </summary>
        private static readonly string NL = Environment.NewLine;

        /// <summary>
        /// HOME is read at each call, so this must follow SignInAsync, whose Start sets it.
        /// </summary>
        private static TestPhone Phone() => new TestPhone(Environment.GetEnvironmentVariable("HOME"));

        [Fact]
        public async Task QuestionnairesAreListedWithTheWelcomeDownloadedAndKeptOnRefresh()
        {
            await TestDevice.SignInAsync();
            using (var phone = Phone())
            {
                phone.WaitFor("Welcome to the Kendal street survey");
                // Each screen line is printed with its number; Send later uses that number. Here
                // the questionnaire after Litter bin still offers only a download.
                phone.WaitFor($"5  Litter bin{NL}  6  <Download>");
                // Sends "tap 6", 6 being the first line of the settled screen that holds
                // "<Download>".
                phone.Send("tap", "<Download>");
                phone.WaitFor($"5  Litter bin{NL}  6  <Start>");
                phone.Send("refresh");
                // After the refresh the downloaded entry still shows <Start>, and the newly listed
                // street survey offers <Download>.
                phone.WaitFor($"5  Litter bin{NL}  6  <Start>{NL}  7  Street cleanliness survey{NL}  8  <Download>");
            }
        }

        [Fact]
        public async Task RandomiserSetsAreListedAndStartedUpToTheLimit()
        {
            await TestDevice.SignInAsync();
            using (var phone = Phone())
            {
                // A fix near Kendal, so the randomiser sets listed below are the ones for this
                // location.
                phone.Send("gps 54.328 -2.746");
                phone.WaitFor($"Kendal Fell{NL} 11  NotStarted{NL} 12  4 locations remaining{NL} 13  7 days left");
                phone.Send("tap", "<Start>");
                phone.WaitFor("== < Assignments ==");
                phone.Send("back");
                phone.WaitFor($"Kendal Fell{NL} 11  InProgress");
                // Once the first set is in progress, the second set's <Start> is shown disabled.
                phone.WaitFor($"<Continue>{NL} 15  Kendal Castle{NL} 16  NotStarted{NL} 17  3 locations remaining{NL} 18  7 days left{NL} 19  <Start> (disabled)");
            }
        }

        [Fact]
        public async Task SavedSurveysAreListedWithTheirSummaryDeletedAndSent()
        {
            var service = await TestDevice.SignInAsync();
            var questionnaire = await TestDevice.DownloadAsync(service, TestDevice.StreetSurvey);
            // Each street gets its own transect. Its first standard section iteration is placed
            // near Kendal, answered with the street name and saved.
            foreach (var street in new[] { "Highgate", "Stricklandgate" })
            {
                await service.InitialiseNewInProgressTransectAsync(questionnaire.SqliteId, null);
                var iteration = service.InProgressTransect.StandardSectionIterations[0].CreateIteration();
                iteration.Location = new Location(54.3285, -2.7465);
                TestDevice.Answer(iteration, street);
                await service.SaveIterationsAsync(iteration);
            }
            // Only the last transect, Stricklandgate's, is marked to send later; Highgate's stays
            // in progress.
            await service.SendTransectLaterAsync(service.InProgressTransect.TransectId);

            using (var phone = Phone())
            {
                phone.Send("tab 2");
                phone.WaitFor("0 surveys sent");
                phone.WaitFor($"Street name: Highgate{NL}");
                phone.WaitFor($"Complete, waiting to be sent{NL}");
                // Taps the first <Delete> on the screen, which the dialog names as an in-progress
                // survey.
                phone.Send("tap", "<Delete>");
                phone.WaitFor("!! Delete in progress survey");
                phone.Send("tap", "<OK>");
                phone.WaitFor($"Street cleanliness survey{NL}  6  Started");
                phone.Send("tap", "<Send all complete surveys>");
                phone.WaitFor("[snackbar] Complete surveys successfully sent.");
                // After sending, one survey is counted as sent and none are left saved.
                phone.WaitFor($"1 surveys sent{NL}  5  You have no saved surveys.");
            }

            // A second phone on the same HOME still counts the sent survey, so the count is kept
            // in the phone's storage.
            using (var phone = Phone())
            {
                phone.Send("tab 2");
                phone.WaitFor("1 surveys sent");
            }
        }

        [Fact]
        public async Task SettingsShowTheSignedInEmailAndLogOut()
        {
            await TestDevice.SignInAsync();
            using (var phone = Phone())
            {
                phone.Send("tap", "[Settings]");
                phone.WaitFor("ann@example.org");
                phone.Send("tap", "<Log out>");
                phone.WaitFor("== Sign in ==");
            }
        }
    }
}
