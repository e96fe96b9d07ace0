using System;
using System.Linq;
using Xunit;
using ZenneVio.Core.Models.Randomiser;
using ZenneVio.Core.Services;
using ZenneVio.Helpers;

namespace ZenneVio.Tests.App
{
    public class RandomiserTests
    {
        private class Clock : IDateTimeProvider
        {
            public DateTime UtcNow { get; set; } = new DateTime(2026, 12, 18, 9, 0, 0, DateTimeKind.Utc);
        }

        private static RandomiserSetEntry Entry(Guid assignmentId, int count) =>
            new RandomiserSetEntry(Guid.NewGuid(), Guid.Empty, "Ann", Guid.Empty, assignmentId, Guid.Empty, 52.2, 0.12,
                $"{count} Mill Lane", "North ward", 7, count, 2, false, 0, null, null, null);

        [Fact]
        public void SetsStartUpToTheLimitAndExpireAfterTheirValidity()
        {
            TestDevice.Start();
            Settings.RandomiserInProgressLimit = 1;
            var clock = new Clock();
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            var sets = new RandomiserSets(RandomiserSets.Parse(clock, new[] { Entry(first, 1), Entry(first, 2), Entry(second, 1) }));

            Assert.Equal(RandomiserSetState.NotStarted, sets.Sets[0].State);
            Assert.True(sets.StartRandomiserSet(first));
            Assert.False(sets.StartRandomiserSet(second));
            Assert.False(sets.CanStartRnndomiserSet());
            Assert.Equal(RandomiserSetState.InProgress, sets.Sets[0].State);
            Assert.All(sets.Sets[0].Items, e => Assert.Equal(clock.UtcNow, e.StartedAt));

            clock.UtcNow = clock.UtcNow.AddDays(6);
            Assert.Equal(TimeSpan.FromDays(1), sets.Sets[0].RemainingTime);
            clock.UtcNow = clock.UtcNow.AddDays(1);
            Assert.Equal(RandomiserSetState.Expired, sets.Sets[0].State);
            Assert.True(sets.StartRandomiserSet(second));

            sets.Sets[1].Items.Single().Complete = true;
            Assert.Equal(RandomiserSetState.Complete, sets.Sets[1].State);
        }
    }
}
