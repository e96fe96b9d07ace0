/*
 * Stores each branding image as a file named branding_{name}.png, resolved to a local path by
 * IFileHelper. Reading a branding that has no file returns null, and setting null deletes the
 * file. DeleteBranding walks every EBranding value and clears each one, so afterwards GetBranding
 * returns null for all of them.
 */
using System;
using System.IO;
using ZenneVio.Helpers;

namespace ZenneVio.Core.Services.BrandingService
{
    /// <summary>
    /// Keeps each branding image in a file of its own under the app's files.
    /// </summary>
    public class BrandingService : IBrandingService
    {
        private readonly IFileHelper _fileHelper;

        public BrandingService(IFileHelper fileHelper)
        {
            _fileHelper = fileHelper;
        }

        public byte[] GetBranding(EBranding branding)
        {
            var path = GetBrandingFilePath(branding);

            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public string GetBrandingFilePath(EBranding branding)
        {
            // The enum value's name forms the file name, so each branding always maps to the same
            // file.
            return _fileHelper.GetLocalFilePath($"branding_{branding}.png");
        }

        public void SetBranding(EBranding branding, byte[] image)
        {
            if (image == null)
            {
                File.Delete(GetBrandingFilePath(branding));
                return;
            }

            File.WriteAllBytes(GetBrandingFilePath(branding), image);
        }

        public void DeleteBranding()
        {
            foreach (EBranding branding in Enum.GetValues(typeof(EBranding)))
            {
                SetBranding(branding, null);
            }
        }
    }
}
