using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Helpers;
using ZenneVio.Models.Questionnaires;
using ZenneVio.Services.IdentifyService;
using ZenneVio.ViewModels.Base;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The phone the app's code runs on in the tests: a fresh app folder (its settings and files)
    /// and the platform services that the Android head hands to the app.
    /// </summary>
    public static class TestDevice
    {
        public static List<string> Snackbars { get; } = new List<string>();

        public static void Start()
        {
            var home = Path.Combine(Path.GetTempPath(), "zennevio-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            Snackbars.Clear();

            ViewModelLocator.RegisterDependencies(new List<Tuple<Type, Type>>
            {
                Tuple.Create(typeof(FileHelper), typeof(IFileHelper)),
                Tuple.Create(typeof(SnackbarHelper), typeof(ISnackbarHelper))
            });
        }

        /// <summary>
        /// Signs ann in on a fresh device against the server stand-in, with her questionnaires loaded.
        /// </summary>
        public static async Task<ITransectService> SignInAsync()
        {
            Start();
            TestServer.Use();
            Assert.True(await ViewModelLocator.Resolve<IIdentityService>().LoginAsync("ann@example.org", "kendal-ann"));
            var service = ViewModelLocator.Resolve<ITransectService>();
            await service.RefreshQuestionnairesAsync();
            return service;
        }

        public static async Task<Questionnaire> DownloadAsync(ITransectService service, Guid id)
        {
            Assert.True(await service.DownloadQuestionnaireAsync(service.Questionnaires.Single(q => q.Id == id).SqliteId));
            return service.Questionnaires.Single(q => q.Id == id);
        }

        public static DtoQuestionnaireFull Questionnaire()
        {
            return JsonConvert.DeserializeObject<DtoQuestionnaireFull>(File.ReadAllText(Path.Combine("Data", "questionnaire.json")));
        }

        private class FileHelper : IFileHelper
        {
            public string GetLocalFilePath(string filename = null) => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), filename ?? string.Empty);

            public string GetLocalDatabasePath(string filename = null) => GetLocalFilePath(filename);
        }

        private class SnackbarHelper : ISnackbarHelper
        {
            public void Show(string message, double duration = 3000, string action = null, Action<object> callback = null) => Snackbars.Add(message);
        }
    }
}
