/*
 * A single point as decimal Latitude and Longitude.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOLocation
    {
        decimal Latitude { get; set; }
        decimal Longitude { get; set; }
    }
}
