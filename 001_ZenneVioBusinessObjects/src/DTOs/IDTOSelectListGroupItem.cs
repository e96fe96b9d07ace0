/*
 * One select-list option: its value, its text and the group label it belongs to.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOSelectListGroupItem
    {
        string Value { get; set; }
        string Text { get; set; }
        string Group { get; set; }
    }
}
