/*
 * Returned by IAnswerService to hold the tracked item count for one type string.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOTrackedItemTypeCount
    {
        string TrackedItemType { get; set; }
        int TrackedItemCount { get; set; }
    }
}
