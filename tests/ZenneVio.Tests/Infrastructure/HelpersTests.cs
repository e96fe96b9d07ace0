/*
 * Checks the infrastructure helpers: a byte-array round trip, a dictionary union where the left
 * side wins, HTML entity decoding and CSS selector cleaning, LatLong equality with tolerance and
 * nulls, and LogFactory writing through a given logger factory. A Recorder stands in as the
 * logging provider so the test can read what was written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Extensions.Logging;
using ZenneVio.Infrastructure.Extensions;
using ZenneVio.Infrastructure.Helpers;
using ZenneVio.Infrastructure.Logging.Concrete;
using Xunit;

namespace ZenneVio.Tests.Infrastructure
{
    public class HelpersTests
    {
        /// <summary>
        /// Members are marked so that the serializer carries both of them through the round trip.
        /// </summary>
        [DataContract]
        public class Payload
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public int Count { get; set; }
        }

        [Fact]
        public void AnObjectSurvivesSerializationRoundTrip()
        {
            var bytes = Serialization.FromObjectToByteArray(new Payload { Name = "Ward 3", Count = 7 });
            var back = Deserialization.FromByteArrayToObject<Payload>(bytes);
            Assert.Equal(("Ward 3", 7), (back.Name, back.Count));
            // Null serializes to an empty array rather than throwing.
            Assert.Empty(Serialization.FromObjectToByteArray(null));
        }

        [Fact]
        public void UnionKeepsTheLeftValueOfASharedKey()
        {
            var left = new Dictionary<string, int> { ["a"] = 1, ["b"] = 2 };
            var right = new Dictionary<string, int> { ["b"] = 9, ["c"] = 3 };
            // Shared key "b" keeps the left value 2, not 9, while "c" comes only from the right.
            var union = left.UnionWithLeftPrecedent(right);
            Assert.Equal(new Dictionary<string, int> { ["a"] = 1, ["b"] = 2, ["c"] = 3 }, union);
            // A null left side gives the right dictionary's contents.
            Assert.Equal(right, ((IDictionary<string, int>)null).UnionWithLeftPrecedent(right));
        }

        [Fact]
        public void StringsAreDecodedAndMadeSafeForCss()
        {
            // Only one level is decoded: "&amp;lt;" becomes "&lt;", not "<".
            Assert.Equal("Fish &lt; Chips", "Fish &amp;lt; Chips".ResolveEncodedCharacters());
            // The leading "-3" is removed from the selector.
            Assert.Equal("col", "-3col".ToCSSSafeSelectorString());
            Assert.Equal("abc", "a.b#c".ToCSSSafeSelectorString());
            // A one-letter result comes back with "x" appended.
            Assert.Equal("ax", "a".ToCSSSafeSelectorString());
        }

        [Fact]
        public void LatLongComparesPartByPart()
        {
            Assert.True(new LatLong(51.5, -0.1).Equals(new LatLong(51.5, -0.1)));
            // A null part equals only a null part.
            Assert.False(new LatLong(51.5, null).Equals(new LatLong(51.5, -0.1)));
            Assert.True(new LatLong().Equals(new LatLong()));
            // A LatLong with both parts unset equals another like it but is not valid.
            Assert.False(new LatLong().IsValid());
            Assert.True(new LatLong(0, 0).IsZeroZero());
            Assert.False(1.5.IsEqual(1.6));
            // 0.1 + 0.2 is not exactly 0.3 as a double, yet the points compare equal, while 1.5
            // and 1.6 do not; the comparison allows only a small difference.
            Assert.True(new LatLong(0.1 + 0.2, -0.1).Equals(new LatLong(0.3, -0.1)));
        }

        /// <summary>A logging provider that keeps each line logged through it, with its category.</summary>
        private class Recorder : ILoggerProvider, ILogger
        {
            /// <summary>
            /// Set by each CreateLogger call and shared by every logger it returned, since each is
            /// this same instance; one category per test.
            /// </summary>
            private string _category;

            public List<string> Lines { get; } = new List<string>();

            public ILogger CreateLogger(string categoryName)
            {
                _category = categoryName;
                return this;
            }

            /// <summary>
            /// Scopes are not tracked.
            /// </summary>
            IDisposable ILogger.BeginScope<TState>(TState state) => null;

            public bool IsEnabled(LogLevel logLevel) => true;

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => Lines.Add($"{_category}: {formatter(state, exception)}");

            public void Dispose() { }
        }

        [Fact]
        public void LoggersWriteThroughTheGivenFactoryUnderTheirCategory()
        {
            var recorder = new Recorder();
            using (var factory = LoggerFactory.Create(builder => builder.AddProvider(recorder)))
            {
                // The template's {Name} is filled by the logger factory's formatter.
                new LogFactory(factory).CreateLogger<HelpersTests>().LogInformation("Blob {Name} uploaded", "logo.png");
            }

            // The category is the full name of the type given to CreateLogger.
            Assert.Equal(new[] { $"{typeof(HelpersTests).FullName}: Blob logo.png uploaded" }, recorder.Lines);
        }
    }
}
