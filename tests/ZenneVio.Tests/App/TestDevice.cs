/*
 * Sets up the app's code in this test process as if on a phone. It creates a fresh folder under
 * HOME and registers platform services: the Android head's file helper plus recorders for
 * snackbars and navigation. SignInAsync chains Start, a fresh TestServer and ann's login, then
 * loads her questionnaire list, which DownloadAsync searches by id. Navigation calls go into a
 * channel that NavigatedAsync reads in order. Answer plays the part of the question controls on an
 * iteration's answers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Channels;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Helpers;
using ZenneVio.Models.Questionnaires;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The phone the app's code runs on in the tests: a fresh app folder (its settings and files)
    /// and the platform services that the Android head hands to the app. Pages need the phone's
    /// platform, so the app's navigation only records where it goes, for a test to follow.
    /// </summary>
    public static class TestDevice
    {
        /// <summary>
        /// Ids by which tests pick these two questionnaires out of service.Questionnaires.
        /// </summary>
        public static readonly Guid StreetSurvey = Guid.Parse("30000000-0000-0000-0000-000000000001");
        public static readonly Guid LitterBin = Guid.Parse("30000000-0000-0000-0000-000000000002");

        /// <summary>
        /// Cleared by Start; SnackbarHelper adds only each message, not its duration, action or
        /// callback.
        /// </summary>
        public static List<string> Snackbars { get; } = new List<string>();

        /// <summary>
        /// Replaced by Start with an empty unbounded channel, so navigations left from an earlier
        /// test are not read by the next one.
        /// </summary>
        private static Channel<(string, object)> _navigations;

        /// <summary>
        /// The next page the app went to (its view model's name, "back" or "root") with its parameter.
        /// </summary>
        public static Task<(string To, object Parameter)> NavigatedAsync() => _navigations.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(30));

        /// <summary>
        /// Must run before the app's services are resolved, since it sets HOME and registers the
        /// platform services they use.
        /// </summary>
        public static void Start()
        {
            // The "N" format gives 32 hex digits with no hyphens; a new GUID per call keeps each
            // test's files apart.
            var home = Path.Combine(Path.GetTempPath(), "zennevio-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            Snackbars.Clear();
            _navigations = Channel.CreateUnbounded<(string, object)>();

            ViewModelLocator.RegisterDependencies(new List<Tuple<Type, Type>>
            {
                Tuple.Create(typeof(Droid.Helpers.FileHelper), typeof(IFileHelper)),
                Tuple.Create(typeof(SnackbarHelper), typeof(ISnackbarHelper)),
                Tuple.Create(typeof(Navigation), typeof(INavigationService))
            });
        }

        /// <summary>
        /// Signs ann in on a fresh device against the server stand-in, with her questionnaires loaded.
        /// </summary>
        public static async Task<ITransectService> SignInAsync()
        {
            // The order matters: fresh device, then a new server whose address goes into the
            // settings, then the login against it.
            Start();
            TestServer.Use();
            Assert.True(await ViewModelLocator.Resolve<IIdentityService>().LoginAsync("ann@example.org", "kendal-ann"));
            var service = ViewModelLocator.Resolve<ITransectService>();
            // Fills service.Questionnaires, which DownloadAsync and the tests look up by id.
            await service.RefreshQuestionnairesAsync();
            return service;
        }

        public static async Task<Questionnaire> DownloadAsync(ITransectService service, Guid id)
        {
            // Single throws unless exactly one listed questionnaire has the id. The download goes
            // by its SqliteId, and the assert fails the test if it reports false.
            Assert.True(await service.DownloadQuestionnaireAsync(service.Questionnaires.Single(q => q.Id == id).SqliteId));
            // Looks the questionnaire up again after the download instead of reusing the first
            // lookup.
            return service.Questionnaires.Single(q => q.Id == id);
        }

        /// <summary>
        /// What the questions' controls do with the person's input: set each answer and validate it.
        /// </summary>
        public static void Answer(Iteration iteration, params object[] values)
        {
            // Values are positional: values[0] goes to Answers[0], and so on. For example
            // Answer(iteration, "Highgate") sets only the first answer. Answers past the values
            // are left as they are.
            for (var i = 0; i < values.Length; i++)
            {
                switch (iteration.Answers[i])
                {
                    // Each cast throws InvalidCastException if the value's type does not fit the
                    // answer's kind.
                    case TextAnswer text: text.Value = (string)values[i]; break;
                    // Convert lets an int such as 7 be given, stored as 7.0.
                    case NumberAnswer number: number.Value = Convert.ToDouble(values[i]); break;
                    case DateAnswer date: date.Value = (DateTime?)values[i]; break;
                    case TimeAnswer time: time.Value = (TimeSpan?)values[i]; break;
                    // One byte array becomes a one-image collection.
                    case ImagesAnswer images: images.Value = new ObservableCollection<byte[]> { (byte[])values[i] }; break;
                    // Matched by the option's Value string. With no match SingleOrDefault gives
                    // null, and with two matches it throws.
                    case SingleSelectionAnswer single: single.Value = single.Question.AnswerType.AnswerTypeValues.SingleOrDefault(v => v.Value == (string)values[i]); break;
                    case MultipleSelectionAnswer multiple:
                        // Expects a string[]; options are kept in the answer type's own order, not
                        // the array's.
                        multiple.Value = new ObservableCollection<AnswerTypeValue>(multiple.Question.AnswerType.AnswerTypeValues.Where(v => ((string[])values[i]).Contains(v.Value)));
                        break;
                }

                // Runs for every answer given a value, including kinds the switch leaves unset.
                iteration.Answers[i].Validate();
            }
        }

        public static DtoQuestionnaireFull Questionnaire()
        {
            // Path is relative to the current directory, so Data/questionnaire.json must sit
            // beside the test run.
            return JsonConvert.DeserializeObject<DtoQuestionnaireFull>(File.ReadAllText(Path.Combine("Data", "questionnaire.json")));
        }

        /// <summary>
        /// Records each navigation as a target and a parameter. Pushes and modals give the view
        /// model's name, removing a modal or the last page gives "back", and clearing to the root
        /// gives "root".
        /// </summary>
        private class Navigation : INavigationService
        {
            public ViewModelBase PreviousPageViewModel => null;

            public void Initialize() { }

            public Task InitializeRootViewModelAsync() => Task.CompletedTask;

            public Task NavigateToAsync<TViewModel>(object parameter = null) where TViewModel : ViewModelBase => Go(typeof(TViewModel).Name, parameter);

            public Task ShowModalAsync<TViewModel>(object parameter = null) where TViewModel : ViewModelBase => Go(typeof(TViewModel).Name, parameter);

            public Task RemoveModalAsync() => Go("back");

            public Task RemoveBackStackToViewModelAsync<TViewModel>() where TViewModel : ViewModelBase => Go(typeof(TViewModel).Name);

            public Task RemoveLastFromBackStackAsync() => Go("back");

            public Task RemoveBackStackToRootAsync() => Go("root");

            /// <summary>
            /// The channel is unbounded, so the write finishes at once and the app's await never
            /// waits on a reader.
            /// </summary>
            private static Task Go(string to, object parameter = null) => _navigations.Writer.WriteAsync((to, parameter)).AsTask();
        }

        private class SnackbarHelper : ISnackbarHelper
        {
            public void Show(string message, double duration = 3000, string action = null, Action<object> callback = null) => Snackbars.Add(message);
        }
    }
}
