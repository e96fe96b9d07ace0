/*
 * Classifies reporting data; Other is zero and so is the default value.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum ReportingDataType
    {
        Other = 0,
        Gradable = 1,
        WhereOrHow = 2,
        Incidental = 3
    }
}
