/*
 * Carries two flags, fixed by the constructor, telling whether a refresh drew on remote data,
 * local data, both or neither.
 */
namespace ZenneVio.Core.Services.Transect
{
    public class RefreshResult
    {
        public bool RefreshedFromRemote { get; private set; }
        public bool RefreshedFromLoacal { get; private set; }

        public RefreshResult(bool refreshedFromRemote, bool refreshedFromLocal)
        {
            RefreshedFromRemote = refreshedFromRemote;
            RefreshedFromLoacal = refreshedFromLocal;
        }
    }
}
