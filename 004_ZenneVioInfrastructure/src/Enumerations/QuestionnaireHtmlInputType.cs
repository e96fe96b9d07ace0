/*
 * Input control kinds for questionnaire fields, numbered from one, so zero matches no member.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum QuestionnaireHtmlInputType
    {
        SingleLineText = 1,
        Radio = 2,
        Checkbox = 3,
        List = 4,
        MultiLineText = 5,
        Address = 6
    }
}
