/*
 * Passes a single welcome message string to the dashboard view.
 */
namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class DashboardViewModel : BaseViewModel
    {
        public string WelcomeMessage { get; set; }
    }
}
