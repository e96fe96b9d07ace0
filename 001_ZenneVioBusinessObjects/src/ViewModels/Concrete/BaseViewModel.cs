using System.Security.Claims;
using ZenneVio.BusinessObjects.Objects;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    /// <summary>
    /// Generic / Base ViewModel, provides common attributes for all derived ViewModels
    /// </summary>
    public class BaseViewModel
    {
        /// <summary>
        /// The model type of the Organisation assigned to the authenticated user's account
        /// </summary>
        public string OrganisationModelType { get; set; }
    }
}
