/*
 * One named report row: display order, answer count, and decimal SQIScore and Percentage values.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOReportData
    {
        string Name { get; set; }
        int DisplayOrder { get; set; }
        int AnswerCount { get; set; }
        decimal SQIScore { get; set; }
        decimal Percentage { get; set; }
    }
}
