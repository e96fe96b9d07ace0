/*
 * Marks a questionnaire part as default, start or end; Default is zero.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum QuestionnaireCompositionType
    {
        Default = 0,
        Start = 1,
        End = 2
    }
}
