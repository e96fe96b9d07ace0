/*
 * Shared view-model contract: it exposes the navigation and snackbar services and a settable
 * IsBusy flag with can-execute checks. It raises property changes and handles an expired login.
 */
using ZenneVio.Core.Helpers;
using ZenneVio.Services.Navigation;
using System.ComponentModel;
using System.Threading.Tasks;

namespace ZenneVio.ViewModels.Base
{
    public interface IViewModelParentBase : INotifyPropertyChanged
    {
        INavigationService NavigationService { get; }

        ISnackbarHelper SnackbarHelper { get; }

        bool IsBusy { get; set; }

        bool CanExecuteIsBusy();

        bool CanExecuteIsBusy<T>(T param = default);

        Task LoginExpiredAsync();
    }
}
