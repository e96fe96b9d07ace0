/*
 * Binds the shared image-processing base to the settings key "mobile_toolbar" and the toolbar
 * branding slot, and passes both injected services unchanged to the base constructor.
 */
using ZenneVio.Core.Services.BrandingService;
using ZenneVio.Core.Services.SettingsService.Processors.Base;
using ZenneVio.Services.RequestProvider;

namespace ZenneVio.Core.Services.SettingsService.Processors
{
    public class ToolbarBrandingProcessor : AbstractImageProcessor
    {
        public ToolbarBrandingProcessor(IRequestProvider requestProvider, IBrandingService brandingService) : base(requestProvider, brandingService)
        {
        }

        public override string Key => "mobile_toolbar";

        protected override EBranding Branding => EBranding.Toolbar;
    }
}
