/*
 * Reports an App Center analytics event named by the enum value, with the caller's object
 * serialized to JSON and attached under the single key "Info".
 */
using Microsoft.AppCenter.Analytics;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZenneVio.Core.Helpers
{
    public static class Analytics
    {
        public static void TrackEvent(EAnalyticEvents name, object info)
        {
            var data = JsonConvert.SerializeObject(info);

            var dictionary = new Dictionary<string, string>
            {
                ["Info"] = data
            };

            // Fully qualified because inside this class the bare name Analytics refers to this
            // class itself.
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name.ToString(), dictionary);
        }
    }
}
