/*
 * A layer identified by a string Id, with a Name.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOTrackedItemLayer
    {
        string Id { get; set; }
        string Name { get; set; }
    }
}
