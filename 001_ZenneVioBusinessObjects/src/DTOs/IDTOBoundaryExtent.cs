/*
 * Holds four decimal edges, North, South, West and East, of a bounding box.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOBoundaryExtent
    {
        decimal North { get; set; }
        decimal South { get; set; }
        decimal West { get; set; }
        decimal East { get; set; }
    }
}
