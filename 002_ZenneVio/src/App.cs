/*
 * The application the platform head loads, with the resources its markup shares (App.xaml): it
 * registers the app's services with the platform's own (each Item1 implementing its Item2), shows
 * the login page or the main tabs, and starts the root view model once the app has started.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;

namespace ZenneVio
{
    public partial class App : Application
    {
        public App(List<Tuple<Type, Type>> platformDependencies)
        {
            InitializeComponent();

            ViewModelLocator.RegisterDependencies(platformDependencies);

            ViewModelLocator.Resolve<INavigationService>().Initialize();
        }

        protected override async void OnStart()
        {
            await ViewModelLocator.Resolve<INavigationService>().InitializeRootViewModelAsync();
        }
    }
}
