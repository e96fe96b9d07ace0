/*
 * A plain pair of value and description strings for list entries.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOList
    {
        string Value { get; set; }
        string Description { get; set; }
    }
}
