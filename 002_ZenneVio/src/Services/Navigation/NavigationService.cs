/*
 * Navigates by view-model type. CreatePage maps a view model's full type name to a page type by
 * removing every "Model" substring, looks it up in the same assembly, and creates it with its
 * parameterless constructor. Initialize sets the app root to the bare login page, or to a
 * navigation page wrapping the main view, depending on whether an access token is stored.
 * Navigation pushes onto a root NavigationPage when there is one and otherwise replaces the root.
 * After the page is shown, each tab child's view model and then the page's own get
 * InitializeAsync. CreatePage never sets BindingContext, so a view model is initialized only when
 * the page supplies one.
 */
using ZenneVio.Core.Controls.Pages;
using ZenneVio.Core.ViewModels;
using ZenneVio.Helpers;
using ZenneVio.ViewModels;
using ZenneVio.ViewModels.Base;
using ZenneVio.Views;
using System;
using System.Globalization;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZenneVio.Services.Navigation
{
	public class NavigationService : INavigationService
	{
		public ViewModelBase PreviousPageViewModel
		{
			get
			{
				var mainPage = Application.Current.MainPage as NavigationPage;
				// The second-to-last stack entry is the page under the current one; this needs a
				// NavigationPage root with at least two pages.
				var previousPage = mainPage.Navigation.NavigationStack[mainPage.Navigation.NavigationStack.Count - 2];
				return previousPage.BindingContext as ViewModelBase;
			}
		}

		public void Initialize()
		{
			// A stored token decides the start page; the login page is set without a navigation
			// wrapper.
			if(string.IsNullOrEmpty(Settings.AuthAccessToken))
				Application.Current.MainPage = CreatePage(typeof(LoginViewModel), null);
			else
				Application.Current.MainPage = new DradatraNavigationPage(CreatePage(typeof(MainViewModel), null));
		}

		public async Task InitializeRootViewModelAsync()
		{
			if ((Application.Current.MainPage is NavigationPage mainPage))
			{
				// The last stack entry is the top page, the one currently shown.
				var rootPage = mainPage.Navigation.NavigationStack[mainPage.Navigation.NavigationStack.Count - 1];
				var tabbedPage = (rootPage as TabbedPage);
				if (tabbedPage != null)
				{
					foreach (var childPage in tabbedPage.Children)
					{
						// Tab children are initialized before the tabbed page itself, all with a
						// null parameter.
						if (childPage.BindingContext is ViewModelBase childViewModel)
							await childViewModel.InitializeAsync(null);
					}
				}

				if (rootPage?.BindingContext is ViewModelBase viewModel)
					await viewModel.InitializeAsync(null);
			}
			else
			{
				if (Application.Current.MainPage.BindingContext is ViewModelBase viewModel)
					await viewModel.InitializeAsync(null);
			}

		}

		public async Task RemoveBackStackToViewModelAsync<TViewModel>() where TViewModel : ViewModelBase
		{
			var mainPage = Application.Current.MainPage;
			if (mainPage is NavigationPage navPage)
				while (!(navPage.CurrentPage.BindingContext is TViewModel) && navPage.Navigation.NavigationStack.Count > 1)
					await navPage.Navigation.PopAsync(true);
		}

		public async Task RemoveLastFromBackStackAsync()
		{
			if (Application.Current.MainPage is NavigationPage mainPage)
				await mainPage.Navigation.PopAsync(true);
		}

		public async Task RemoveBackStackToRootAsync()
		{
			if (Application.Current.MainPage is NavigationPage mainPage)
				await mainPage.Navigation.PopToRootAsync(true);
		}

		public async Task RemoveModalAsync()
		{
			// PopModalAsync returns the removed page; Cleanup runs only when that page implements
			// IDradatraMainPage.
			if (await Application.Current.MainPage.Navigation.PopModalAsync() is IDradatraMainPage page)
				page.Cleanup();
		}

		public async Task ShowModalAsync<TViewModel>(object parameter = null) where TViewModel : ViewModelBase
		{
			// The parameter goes only to InitializeAsync, after the modal is shown.
			var page = CreatePage(typeof(TViewModel), null);
			await Application.Current.MainPage.Navigation.PushModalAsync(new DradatraNavigationPage(page));
			if (page.BindingContext is ViewModelBase viewModel)
				await viewModel.InitializeAsync(parameter);
		}

		public Task NavigateToAsync<TViewModel>(object parameter = null) where TViewModel : ViewModelBase
		{
			return InternalNavigateToAsync(typeof(TViewModel), parameter);
		}

		private async Task InternalNavigateToAsync(Type viewModelType, object parameter)
		{
			Page page = CreatePage(viewModelType, parameter);
			// The login view replaces the whole root, discarding the back stack; the old root gets
			// Cleanup if it implements IDradatraMainPage.
			if (page is LoginView)
			{
				var oldPage = Application.Current.MainPage;
				Application.Current.MainPage = page;
				if (oldPage is IDradatraMainPage oldMainPage)
					oldMainPage.Cleanup();
			}
			else if (Application.Current.MainPage is NavigationPage navPage)
			{
				await navPage.PushAsync(page);
			}
			else
			{
				// With no navigation page at the root, as after login, the new page is wrapped in
				// one so later pushes have a stack.
				var oldPage = Application.Current.MainPage;
				Application.Current.MainPage = new DradatraNavigationPage(page);
				if (oldPage is IDradatraMainPage oldMainPage)
					oldMainPage.Cleanup();
			}

			// Same order as InitializeRootViewModelAsync: tab children first, then the page, all
			// with the same parameter.
			if (page is TabbedPage tabbedPage)
			{
				foreach (var childPage in tabbedPage.Children)
				{
					if (childPage.BindingContext is ViewModelBase childViewModel)
						await childViewModel.InitializeAsync(parameter);
				}
			}

			if (page.BindingContext is ViewModelBase viewModel)
				await viewModel.InitializeAsync(parameter);
		}

		private Type GetPageTypeForViewModel(Type viewModelType)
		{
			// E.g. "ZenneVio.ViewModels.LoginViewModel" becomes "ZenneVio.Views.LoginView"; every
			// "Model" occurrence is removed, including ones inside other name segments.
			var viewName = viewModelType.FullName.Replace("Model", string.Empty);
			var viewModelAssemblyName = viewModelType.GetTypeInfo().Assembly.FullName;
			// An assembly-qualified name makes Type.GetType search the view model's assembly; it
			// returns null when no type matches.
			var viewAssemblyName = string.Format(CultureInfo.InvariantCulture, "{0}, {1}", viewName, viewModelAssemblyName);
			var viewType = Type.GetType(viewAssemblyName);
			return viewType;
		}

		private Page CreatePage(Type viewModelType, object parameter)
		{
			Type pageType = GetPageTypeForViewModel(viewModelType);
			if (pageType == null)
				throw new Exception($"Cannot locate page type for {viewModelType}");

			// Needs a public parameterless constructor; a type that is not a Page yields null
			// through the as cast.
			Page page = Activator.CreateInstance(pageType) as Page;
			return page;
		}
	}
}
