/*
 * Builds the Autofac container that supplies view models and services, and wires pages to view
 * models by naming convention. RegisterDependencies must run before any Resolve call and before
 * any page sets AutoWireViewModel to true, since both read the static container. When the attached
 * property changes, ".Views." in the page's full type name is replaced by ".ViewModels." and
 * "Model" is appended. That type is looked up in the page's own assembly, resolved from the
 * container and set as the page's BindingContext.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Autofac;
using ZenneVio.Core.ViewModels;
using ZenneVio.Core.Services.BlobService;
using ZenneVio.Core.Services.BrandingService;
using ZenneVio.Core.Services.GpsNavigation;
using ZenneVio.Core.Services.PdfService;
using ZenneVio.Core.Services.Storage;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Services.Storage;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.LocationService;
using ZenneVio.ViewModels;
using Xamarin.Forms;
using ZenneVio.Services.Navigation;
using ZenneVio.Services.RequestProvider;
using ZenneVio.Core.Services.SettingsService;
using ZenneVio.Core.Services.TransectSubmittedService;
using ZenneVio.Core.Services.TrackedItemService;
using ZenneVio.Core.Services;
using ZenneVio.Core.Services.SettingsService.Processors;
using ZenneVio.Core.Services.SettingsService.Processors.Base;

namespace ZenneVio.ViewModels.Base
{
    public static class ViewModelLocator
    {
        /// <summary>
        /// Attached property, false by default; setting it on a page triggers
        /// OnAutoWireViewModelChanged.
        /// </summary>
        public static readonly BindableProperty AutoWireViewModelProperty =
            BindableProperty.CreateAttached("AutoWireViewModel", typeof(bool), typeof(ViewModelLocator), false, propertyChanged: OnAutoWireViewModelChanged);

        public static bool GetAutoWireViewModel(BindableObject bindable)
		{
			return (bool)bindable.GetValue(ViewModelLocator.AutoWireViewModelProperty);
		}

        public static void SetAutoWireViewModel(BindableObject bindable, bool value)
		{
			bindable.SetValue(ViewModelLocator.AutoWireViewModelProperty, value);
		}

        /// <summary>
        /// Shared by Resolve and the auto-wiring callback; null until RegisterDependencies has run.
        /// </summary>
        static IContainer _container;

        public static void RegisterDependencies(List<Tuple<Type, Type>> extraDependcies)
        {
            var builder = new ContainerBuilder();
            // View models are registered without a lifetime, so Autofac's default
            // instance-per-dependency gives each page a fresh view model.
            builder.RegisterType<AnswerTransectViewModel>();
            builder.RegisterType<FinishTransectViewModel>();
            builder.RegisterType<PdfViewModel>();
            builder.RegisterType<LoginViewModel>();
            builder.RegisterType<MainViewModel>();
            builder.RegisterType<QuestionnairesViewModel>();
            builder.RegisterType<QuestionsViewModel>();
            builder.RegisterType<RandomiserSetViewModel>();
            builder.RegisterType<SettingsViewModel>();
            builder.RegisterType<StartTrackedItemViewModel>();
            builder.RegisterType<StartTransectViewModel>();
            builder.RegisterType<TrackedItemsViewModel>();
            builder.RegisterType<TransectsViewModel>();
            builder.RegisterType<UpdateIterationLocationViewModel>();
            builder.RegisterType<ViewImageViewModel>();
            // SingleInstance services live as long as the container: one database connection and
            // one transect service are shared by every view model that asks for them.
            builder.RegisterType<ZenneViosDatabase>().As<IZenneViosDatabase>().SingleInstance();
            builder.RegisterType<BlobService>().As<IBlobService>();
            builder.RegisterType<BrandingService>().As<IBrandingService>();
            builder.RegisterType<DateTimeProvider>().As<IDateTimeProvider>().SingleInstance();
            builder.RegisterType<GpsNavigationService>().As<IGpsNavigationService>().SingleInstance();
            builder.RegisterType<IdentityService>().As<IIdentityService>();
            builder.RegisterType<LocationService>().As<ILocationService>();
            builder.RegisterType<MessagingCenter>().As<IMessagingCenter>().SingleInstance();
            builder.RegisterType<NavigationService>().As<INavigationService>().SingleInstance();
            builder.RegisterType<PdfService>().As<IPdfService>();
            builder.RegisterType<QuestionnaireRepository>().As<IQuestionnaireRepository>();
            builder.RegisterType<RandomiserRepository>().As<IRandomiserRepository>().SingleInstance();
            builder.RegisterType<RequestProvider>().As<IRequestProvider>();
            builder.RegisterType<SettingsService>().As<ISettingsService>();
            builder.RegisterType<TransectRepository>().As<ITransectRepository>();
            builder.RegisterType<TransectService>().As<ITransectService>().SingleInstance();
            builder.RegisterType<TransectSubmittedRespository>().As<ITransectSubmittedRespository>();
            builder.RegisterType<TransectSubmittedService>().As<ITransectSubmittedService>().SingleInstance();
            builder.RegisterType<TrackedItemService>().As<ITrackedItemService>();

            // The settings processors are registered as IProcessor, so SettingsService receives
            // them all and hands each setting to the one with its key.
            builder.RegisterType<AddExistingImageSettingsProcessor>().As<IProcessor>();
            builder.RegisterType<OrganisationModelProcessor>().As<IProcessor>();
            builder.RegisterType<RandomiserEnabledProcessor>().As<IProcessor>();
            builder.RegisterType<RandomiserInProgressLimitProcessor>().As<IProcessor>();
            builder.RegisterType<RandomiserTitleProcessor>().As<IProcessor>();
            builder.RegisterType<RandomiserUseListLocationOnly>().As<IProcessor>();
            builder.RegisterType<ToolbarBrandingProcessor>().As<IProcessor>();
            builder.RegisterType<TransectSubmittedCountEnabledProcessor>().As<IProcessor>();

            // Each pair maps an implementation (Item1) to a service type (Item2), so the caller
            // can add platform services. A pair for a service already registered above overrides
            // it, because Autofac uses the last registration.
            foreach (var dependency in extraDependcies)
            {
                builder.RegisterType(dependency.Item1).As(dependency.Item2);
            }

            // Calling RegisterDependencies again first disposes the old container, and with it any
            // disposable singletons it created, before the new one replaces it.
            _container?.Dispose();
            _container = builder.Build();
        }

        public static T Resolve<T>()
        {
            return _container.Resolve<T>();
        }

        static void OnAutoWireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var view = bindable as Element;
			if (view == null) {
				return;
			}

			var viewType = view.GetType();
			// Example: a page of type ZenneVio.Views.QuestionsView becomes
			// ZenneVio.ViewModels.QuestionsView, then ZenneVio.ViewModels.QuestionsViewModel once
			// Model is appended, qualified by the page's assembly name.
			var viewName = viewType.FullName.Replace(".Views.", ".ViewModels.");
			var viewAssemblyName = viewType.GetTypeInfo().Assembly.FullName;
			var viewModelName = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}Model, {1}", viewName, viewAssemblyName);

			// Type.GetType returns null rather than throwing when no such type exists, so a page
			// without a matching view model is left unbound.
			var viewModelType = Type.GetType(viewModelName);
			if (viewModelType == null) {
				return;
			}
			// Resolve throws if the type was never registered in the container, even when
			// Type.GetType found it.
			var viewModel = _container.Resolve(viewModelType);
			view.BindingContext = viewModel;
		}
    }
}
