/*
 * Exposes an IsDeleted flag; IAnswerType, IQuestionnaire and ISection inherit it.
 */
namespace ZenneVio.BusinessObjects.Objects
{
    public interface ISoftDelete
    {
        bool IsDeleted { get; set; }
    }
}
