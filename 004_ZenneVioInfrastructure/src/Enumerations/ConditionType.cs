/*
 * How conditions combine, either And or Or; And is the default value 0.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum ConditionType
    {
        And,
        Or
    }
}
