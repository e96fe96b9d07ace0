/*
 * Passes a single welcome message string to an organisation welcome view.
 */
namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class OrganisationWelcomeViewModel : BaseViewModel
    {
        public string WelcomeMessage { get; set; }
    }
}
