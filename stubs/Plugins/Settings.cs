/*
 * Stands in for Plugin.Settings (CrossSettings.Current, ISettings), which NuGet does not serve.
 * The values are kept as JSON in "<fileName or Settings>.json" in the app's folder,
 * Environment.SpecialFolder.Personal (where FileHelper puts the app's other files), so they
 * survive a restart of the process. Only the value types Helpers/Settings.cs stores are offered.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        int GetValueOrDefault(string key, int defaultValue, string fileName = null);
        bool GetValueOrDefault(string key, bool defaultValue, string fileName = null);
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);
        Guid GetValueOrDefault(string key, Guid defaultValue, string fileName = null);

        bool AddOrUpdateValue(string key, int value, string fileName = null);
        bool AddOrUpdateValue(string key, bool value, string fileName = null);
        bool AddOrUpdateValue(string key, string value, string fileName = null);
        bool AddOrUpdateValue(string key, Guid value, string fileName = null);

        void Clear(string fileName = null);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    internal class FileSettings : ISettings
    {
        private static readonly object Gate = new object();

        public int GetValueOrDefault(string key, int defaultValue, string fileName = null)
            => Read(key, fileName) is string text ? int.Parse(text, CultureInfo.InvariantCulture) : defaultValue;

        public bool GetValueOrDefault(string key, bool defaultValue, string fileName = null)
            => Read(key, fileName) is string text ? bool.Parse(text) : defaultValue;

        public string GetValueOrDefault(string key, string defaultValue, string fileName = null)
            => Read(key, fileName) ?? defaultValue;

        public Guid GetValueOrDefault(string key, Guid defaultValue, string fileName = null)
            => Read(key, fileName) is string text ? Guid.Parse(text) : defaultValue;

        public bool AddOrUpdateValue(string key, int value, string fileName = null)
            => Write(key, value.ToString(CultureInfo.InvariantCulture), fileName);

        public bool AddOrUpdateValue(string key, bool value, string fileName = null)
            => Write(key, value.ToString(), fileName);

        public bool AddOrUpdateValue(string key, string value, string fileName = null)
            => Write(key, value, fileName);

        public bool AddOrUpdateValue(string key, Guid value, string fileName = null)
            => Write(key, value.ToString(), fileName);

        public void Clear(string fileName = null)
        {
            lock (Gate)
                File.Delete(PathOf(fileName));
        }

        private static string PathOf(string fileName)
            => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), (fileName ?? "Settings") + ".json");

        private static Dictionary<string, string> Load(string path)
            => File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();

        private static string Read(string key, string fileName)
        {
            lock (Gate)
                return Load(PathOf(fileName)).TryGetValue(key, out var text) ? text : null;
        }

        private static bool Write(string key, string text, string fileName)
        {
            lock (Gate)
            {
                var path = PathOf(fileName);
                var values = Load(path);
                values[key] = text;
                File.WriteAllText(path, JsonConvert.SerializeObject(values));
                return true;
            }
        }
    }
}
