/*
 * Numbered from 1, so the default value 0 matches neither member.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum DataExportType
    { 
        CSV = 1,
        Excel = 2 
    }
}
