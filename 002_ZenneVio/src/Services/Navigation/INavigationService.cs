/*
 * Navigation driven by view-model type: it pushes a page for a ViewModelBase type, or shows one
 * modally, with an optional parameter. It removes modals and trims the back stack to a given view
 * model, to its last entry or to the root.
 */
using ZenneVio.ViewModels.Base;
using System.Threading.Tasks;

namespace ZenneVio.Services.Navigation
{
    public interface INavigationService
    {
        ViewModelBase PreviousPageViewModel { get; }

        void Initialize();

        Task InitializeRootViewModelAsync();

        Task NavigateToAsync<TViewModel>(object parameter = null)
            where TViewModel : ViewModelBase;

        Task ShowModalAsync<TViewModel>(object parameter = null)
            where TViewModel : ViewModelBase;

        Task RemoveModalAsync();

        Task RemoveBackStackToViewModelAsync<TViewModel>()
            where TViewModel : ViewModelBase;

        Task RemoveLastFromBackStackAsync();

        Task RemoveBackStackToRootAsync();
    }
}
