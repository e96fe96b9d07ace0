/*
 * Kinds of answer value; members are numbered from 0, so Text is the default.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum AnswerValueType
    {
        Text,
        Number,
        Date,
        Time
    }
}
