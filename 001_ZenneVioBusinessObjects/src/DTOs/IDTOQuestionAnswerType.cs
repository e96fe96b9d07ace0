/*
 * Pairs question fields with an answer type id, with every value, ids included, typed as string.
 */
namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOQuestionAnswerType
    {
        string QuestionId { get; set; }
        string QuestionText { get; set; }
        string QuestionInfoUri { get; set; }
        string AnswerTypeId { get; set; }
    }
}
