/*
 * Anything placed by a latitude and a longitude, held as doubles.
 */
namespace ZenneVio.Core.Models.Questionnaires
{
    public interface ILocationMapItem
    {
        double Latitude { get; }
        double Longitude { get; }
    }
}
