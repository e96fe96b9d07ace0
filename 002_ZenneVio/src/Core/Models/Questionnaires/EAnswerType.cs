/*
 * Kinds of answer value, numbered from 1, so 0 names no kind.
 */
namespace ZenneVio.Core.Models.Questionnaires
{
    public enum EAnswerType
    {
        Text = 1,
        Number,
        Date,
        Time,
        SingleSelection,
        MultiSelection,
        Images
    }
}
