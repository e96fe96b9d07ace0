/*
 * Tests RandomiserSets on its own, using a Clock whose time the test moves forward, and then tests
 * the stored sets as the app shows them at start. Entry builds an assignment entry whose
 * assignment id decides the set it falls into, and its count goes into the address and into one
 * numeric field. The second test backdates one set's start and saves a complete survey for each
 * set. It then opens a phone to see the expired and in-progress sets, and checks in TestServer's
 * log which entries were reported incomplete when sending.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Models.Randomiser;
using ZenneVio.Core.Services;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Helpers;
using ZenneVio.ViewModels.Base;

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// Being in the TestServer collection keeps these tests from running in parallel with the other
    /// classes that share the server and the static Settings.
    /// </summary>
    [Collection(nameof(TestServer))]
    public class RandomiserTests
    {
        private static readonly string NL = Environment.NewLine;

        /// <summary>
        /// IDateTimeProvider whose UtcNow the test moves forward to age a set.
        /// </summary>
        private class Clock : IDateTimeProvider
        {
            public DateTime UtcNow { get; set; } = new DateTime(2026, 12, 18, 9, 0, 0, DateTimeKind.Utc);
        }

        /// <summary>
        /// Parse groups entries by assignment id. The three entries built below give two sets: the
        /// first holds two items and the second holds one.
        /// </summary>
        private static RandomiserSetEntry Entry(Guid assignmentId, int count) =>
            new RandomiserSetEntry(Guid.NewGuid(), Guid.Empty, "Ann", Guid.Empty, assignmentId, Guid.Empty, 52.2, 0.12,
                $"{count} Mill Lane", "North ward", 7, count, 2, false, 0, null, null, null);

        [Fact]
        public void SetsStartUpToTheLimitAndExpireAfterTheirValidity()
        {
            TestDevice.Start();
            // With a limit of 1, only one set may be in progress at a time.
            Settings.RandomiserInProgressLimit = 1;
            var clock = new Clock();
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            var sets = new RandomiserSets(RandomiserSets.Parse(clock, new[] { Entry(first, 1), Entry(first, 2), Entry(second, 1) }));

            Assert.Equal(RandomiserSetState.NotStarted, sets.Sets[0].State);
            Assert.True(sets.StartRandomiserSet(first));
            // Refused, because the first set is already in progress and takes the single slot.
            Assert.False(sets.StartRandomiserSet(second));
            Assert.False(sets.CanStartRnndomiserSet());
            Assert.Equal(RandomiserSetState.InProgress, sets.Sets[0].State);
            // Starting a set stamps every one of its items with the clock's current time.
            Assert.All(sets.Sets[0].Items, e => Assert.Equal(clock.UtcNow, e.StartedAt));

            // Six days on, one day remains, so a set is valid for seven days. One more day makes
            // it Expired, which frees the slot so the second set can start.
            clock.UtcNow = clock.UtcNow.AddDays(6);
            Assert.Equal(TimeSpan.FromDays(1), sets.Sets[0].RemainingTime);
            clock.UtcNow = clock.UtcNow.AddDays(1);
            Assert.Equal(RandomiserSetState.Expired, sets.Sets[0].State);
            Assert.True(sets.StartRandomiserSet(second));

            // A set counts as Complete once its items are complete; here the set has a single
            // item.
            sets.Sets[1].Items.Single().Complete = true;
            Assert.Equal(RandomiserSetState.Complete, sets.Sets[1].State);
        }

        [Fact]
        public async Task SetsReadAtStartCountTheirSavedCompleteSurveysAndAnExpiredSetReportsOnlyItsUnsurveyedEntries()
        {
            var service = await TestDevice.SignInAsync();
            var questionnaire = await TestDevice.DownloadAsync(service, TestDevice.StreetSurvey);
            var repository = ViewModelLocator.Resolve<IRandomiserRepository>();
            var sets = (await repository.RefreshRandomiserSetsAsync()).Value.Sets;
            // The first set is started eight days ago, past the seven-day validity; the second is
            // started now.
            foreach (var (set, startedDaysAgo) in new[] { (sets[0], 8), (sets[1], 0) })
            {
                set.Items.ForEach(e => e.StartedAt = DateTime.UtcNow.AddDays(-startedDaysAgo));
                await repository.SaveRandomiserSetEntriesAsync(set.Items);
                // For each set, a transect is tied to its first entry, located at that entry,
                // answered, saved and marked to send later, so each set has one saved complete
                // survey.
                await service.InitialiseNewInProgressTransectAsync(questionnaire.SqliteId, set.Items[0].Id);
                var iteration = service.InProgressTransect.StandardSectionIterations[0].CreateIteration();
                iteration.Location = new Location(set.Items[0].Latitude, set.Items[0].Longitude);
                TestDevice.Answer(iteration, set.Items[0].Location);
                await service.SaveIterationsAsync(iteration);
                await service.SendTransectLaterAsync(service.InProgressTransect.TransectId);
            }

            using (var phone = new TestPhone(Environment.GetEnvironmentVariable("HOME")))
            {
                phone.WaitFor($"Kendal Fell{NL} 11  Expired{NL} 12  3 locations remaining");
                phone.WaitFor($"Kendal Castle{NL} 17  InProgress{NL} 18  2 locations remaining");
                phone.Send("tap", "<Send complete surveys>");
                phone.WaitFor("[snackbar] Complete surveys successfully sent.");
            }

            // Collects the ids of the expired set's entries that TestServer's log reports as
            // incomplete.
            var reported = sets[0].Items.Select(e => e.Id).Where(id => TestServer.Log.Any(l => l.Contains($"entry {id} ") && l.Contains("reported incomplete")));
            // Every entry except the first, which is the surveyed one, is reported.
            Assert.Equal(sets[0].Items.Skip(1).Select(e => e.Id), reported);
        }
    }
}
