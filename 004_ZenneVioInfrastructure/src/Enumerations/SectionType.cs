/*
 * Section positions default, start and end, using the same numbers as
 * QuestionnaireCompositionType.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum SectionType
    {
        Default = 0,
        Start = 1,
        End = 2
    }
}
