/*
 * Resolves paths inside the app's Personal special folder. Database paths and general file paths
 * both go through one shared routine, so both kinds of file end up in the same directory.
 */
using ZenneVio.Helpers;
using System;
using System.IO;

namespace ZenneVio.Droid.Helpers
{
    public class FileHelper : IFileHelper
    {
        public string GetLocalDatabasePath(string filename = null)
        {
            return GetLocalPathCommon(filename);
        }

        public string GetLocalFilePath(string filename = null)
        {
            return GetLocalPathCommon(filename);
        }

        private string GetLocalPathCommon(string filename)
        {
            var rootPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // A null filename returns the folder itself. Any other name is appended to it, so
            // "data.db" becomes the folder path joined with "data.db".
            if (filename == null)
            {
                return rootPath;
            }

            return Path.Combine(rootPath, filename);
        }
    }
}
