using System.Collections.Generic;

namespace ZenneVio.Core.Helpers
{
    /// <summary>
    /// What EntitiesMerger.MergeAsync found: a failure, the local entities only (offline), or the merged entities.
    /// </summary>
    public abstract class EntitiesMergerResult<T>
    {
    }

    public class FailureEntitiesMergerResult<T> : EntitiesMergerResult<T>
    {
    }

    public class OfflineEntitiesMergerResult<T> : EntitiesMergerResult<T>
    {
        public OfflineEntitiesMergerResult(List<T> items)
        {
            Items = items;
        }

        public List<T> Items { get; }
    }

    public class SuccessEntitiesMergerResult<T> : EntitiesMergerResult<T>
    {
        public SuccessEntitiesMergerResult(List<T> items)
        {
            Items = items;
        }

        public List<T> Items { get; }
    }
}
