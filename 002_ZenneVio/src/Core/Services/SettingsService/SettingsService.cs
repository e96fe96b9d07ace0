/*
 * Hands each setting the server sent at sign-in to the processor registered for its key; a key
 * no processor takes is ignored, and a value that fails to parse is reported and skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Services.SettingsService.Processors.Base;

namespace ZenneVio.Core.Services.SettingsService
{
    public class SettingsService : ISettingsService
    {
        private readonly IEnumerable<IProcessor> _processors;

        public SettingsService(IEnumerable<IProcessor> processors)
        {
            _processors = processors;
        }

        public async Task ParseAsync(IDictionary<string, string> settings)
        {
            if (settings == null)
            {
                return;
            }

            foreach (var setting in settings)
            {
                var processor = _processors.FirstOrDefault(p => p.Key == setting.Key);

                if (processor == null)
                {
                    continue;
                }

                try
                {
                    await processor.ProcessAsync(setting.Value);
                }
                catch (Exception ex)
                {
                    Crashes.TrackException(ex, new { setting.Key, setting.Value });
                    Analytics.TrackEvent(EAnalyticEvents.SettingNotParsed, new { setting.Key, setting.Value });
                }
            }
        }
    }
}
