using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Xunit;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Helpers;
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
