/*
 * Requires edit view models to carry a settable page number.
 */
namespace ZenneVio.BusinessObjects.ViewModels.Abstract
{
    public interface IEditModel
    {
        int Page { get; set; }
    }
}
