/*
 * Reports a handled exception to App Center Crashes, with the caller's object serialized to JSON
 * and attached under the single key "Info".
 */
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ZenneVio.Core.Helpers
{
    public static class Crashes
    {
        public static void TrackException(Exception exception, object info)
        {
            var data = JsonConvert.SerializeObject(info);

            var dictionary = new Dictionary<string, string>
            {
                ["Info"] = data
            };

            // Fully qualified because inside this class the bare name Crashes refers to this class
            // itself.
            Microsoft.AppCenter.Crashes.Crashes.TrackError(exception, dictionary);
        }
    }
}
