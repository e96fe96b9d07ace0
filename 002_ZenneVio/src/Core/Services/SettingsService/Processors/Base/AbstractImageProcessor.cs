/*
 * Fetches the image that a setting's value links to and keeps it as the processor's branding; an
 * empty value removes that branding.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Services.BrandingService;
using ZenneVio.Services.RequestProvider;

namespace ZenneVio.Core.Services.SettingsService.Processors.Base
{
    public abstract class AbstractImageProcessor : IProcessor
    {
        private readonly IRequestProvider _requestProvider;
        private readonly IBrandingService _brandingService;

        protected AbstractImageProcessor(IRequestProvider requestProvider, IBrandingService brandingService)
        {
            _requestProvider = requestProvider;
            _brandingService = brandingService;
        }

        public abstract string Key { get; }

        protected abstract EBranding Branding { get; }

        public async Task ProcessAsync(string value)
        {
            var image = string.IsNullOrEmpty(value) ? null : await _requestProvider.GetBytesAsync(value);

            _brandingService.SetBranding(Branding, image);
        }
    }
}
