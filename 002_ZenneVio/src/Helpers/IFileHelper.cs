/*
 * Builds local file and database paths, each taking an optional file name.
 */
namespace ZenneVio.Helpers
{
    public interface IFileHelper
    {
        string GetLocalFilePath(string filename = null);
        string GetLocalDatabasePath(string filename = null);
    }
}
