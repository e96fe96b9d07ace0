/*
 * Stands in for Microsoft.AppCenter's Crashes and Analytics, which NuGet does not serve: instead of
 * sending reports to a service, each call writes one line (and the exception) to Console.Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    internal static class AppCenterLog
    {
        public static void Write(string kind, string text, IDictionary<string, string> properties)
        {
            var details = properties == null ? string.Empty : " " + string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
            Console.Error.WriteLine($"{DateTime.Now:u} [{kind}] {text}{details}");
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
            => AppCenterLog.Write("error", exception.ToString(), properties);
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
            => AppCenterLog.Write("event", name, properties);
    }
}
