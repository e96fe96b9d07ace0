/*
 * Reads, writes and deletes branding images, either as bytes or as a file path, for each EBranding
 * slot. Only Toolbar, valued 1, is defined.
 */
namespace ZenneVio.Core.Services.BrandingService
{
    public enum EBranding
    {
        Toolbar = 1,
    }

    public interface IBrandingService
    {
        byte[] GetBranding(EBranding branding);

        string GetBrandingFilePath(EBranding branding);

        void SetBranding(EBranding branding, byte[] image);

        void DeleteBranding();
    }
}
