/*
 * Pairs an integer Id with a Name; sections hold such ids in LCSCategoryId.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOLCSCategory
    {
        int Id { get; set; } 
        string Name { get; set; }
    }
}
