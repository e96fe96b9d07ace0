/*
 * Lets a child view model share state with a parent view model. IsBusy, the navigation service and
 * the snackbar helper are all read through the parent passed to the constructor, and setting
 * IsBusy writes to the parent. The constructor subscribes to the parent's PropertyChanged. When
 * the parent reports IsBusy, the child raises its own IsBusy notification and then calls the
 * ChangeCanExecuteIsBusy hook. Cleanup removes that subscription.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ZenneVio.Core.Helpers;
using ZenneVio.Exceptions;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels.Base
{
    public class ViewModelChildBase : ExtendedBindableObject
    {
        #region Services and Helpers

        private readonly IViewModelParentBase _viewModelParentBase;

        #endregion

        #region Constructor & Destructor

        public ViewModelChildBase(IViewModelParentBase viewModelParentBase)
        {
            _viewModelParentBase = viewModelParentBase;

            // The parent's event holds a delegate to this instance, so the child stays reachable
            // from the parent until Cleanup detaches it.
            _viewModelParentBase.PropertyChanged += ViewModelParentBase_PropertyChanged;
        }

        #endregion

        #region Lifecycle Methods

        public virtual Task InitializeAsync(object navigationData)
        {
            return Task.CompletedTask;
        }

        #endregion

        #region Settable Properties

        public bool IsBusy
        {
            get => _viewModelParentBase.IsBusy;
            set => _viewModelParentBase.IsBusy = value;
        }

        public INavigationService NavigationService => _viewModelParentBase.NavigationService;

        public ISnackbarHelper SnackbarHelper => _viewModelParentBase.SnackbarHelper;

        #endregion

        #region Helper Methods

        /// <summary>
        /// Empty by default. Overrides can refresh command enabled state here, because it runs
        /// after each IsBusy change the parent reports.
        /// </summary>
        protected virtual void ChangeCanExecuteIsBusy()
        {
        }

        protected bool CanExecuteIsBusy()
        {
            return _viewModelParentBase.CanExecuteIsBusy();
        }

        protected bool CanExecuteIsBusy<T>(T param = default(T))
        {
            return _viewModelParentBase.CanExecuteIsBusy(param);
        }

        internal async Task LoginExpiredAsync()
        {
            await _viewModelParentBase.LoginExpiredAsync();
        }

        #endregion

        #region ViewModelBase Event Handlers

        private void ViewModelParentBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsBusy is forwarded, since it is the only settable property this class reads
            // from the parent; other parent changes are ignored.
            if (e.PropertyName == nameof(IsBusy))
            {
                OnPropertyChanged(nameof(IsBusy));

                ChangeCanExecuteIsBusy();
            }
        }

        #endregion

        #region Cleanup

        internal virtual void Cleanup()
        {
            _viewModelParentBase.PropertyChanged -= ViewModelParentBase_PropertyChanged;
        }

        #endregion
    }
}
