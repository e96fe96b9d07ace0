/*
 * Prepares and submits the opening questions of the in-progress transect. InitializeAsync fetches
 * the transect's location and builds one iteration per pre-section. It reuses that section's first
 * existing iteration, or creates a new one stamped with the fetched location. The answer command
 * validates every iteration, passes them to SetSectionIterationVisibility, saves them through the
 * transect service and navigates on to AnswerTransectViewModel. The view-image command opens a
 * byte array in ViewImageViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Exceptions;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
    public class StartTransectViewModel : ViewModelBase
    {
        #region Services and Helpers

        private readonly ITransectService _transectService;
        private readonly ISnackbarHelper _snackbarHelper;

        #endregion

        #region Instance Variables

        private List<Iteration> _iterations;

        #endregion

        #region Constructor

        public StartTransectViewModel(INavigationService navigationService,
                                      IIdentityService identityService,
                                      ITransectService transectService,
                                      ISnackbarHelper snackbarHelper)
            : base(navigationService, identityService, snackbarHelper)
        {
            _snackbarHelper = snackbarHelper;
            _transectService = transectService;
        }

        #endregion

        #region InitializeAsync

        public override async Task InitializeAsync(object navigationData)
        {
            Location location = null;

            try
            {
                // An expired login ends initialization early through LoginExpiredAsync, so
                // Iterations is not assigned on that path.
                location = await InProgressTransect.GetLocationAsync(true);
            }
            catch (ServiceAuthenticationException)
            {
                await LoginExpiredAsync();

                return;
            }

            var iterations = new List<Iteration>();

            // Exactly one iteration per pre-section goes into the list. With three pre-sections
            // where only the second already has iterations, the list is new, existing first, new,
            // and the two new ones carry the fetched location.
            foreach (var sectionIterations in InProgressTransect.PreSectionIterations)
            {
                if (sectionIterations.Iterations.Any())
                {
                    iterations.Add(sectionIterations.Iterations.First());
                }
                else
                {
                    var iteration = sectionIterations.CreateIteration();

                    iteration.Location = location;

                    iterations.Add(iteration);
                }
            }

            Iterations = iterations;

            await base.InitializeAsync(navigationData);
        }

        #endregion

        #region Properties

        public InProgressTransect InProgressTransect => _transectService.InProgressTransect;

        public Iteration FirstIteration => Iterations?.FirstOrDefault();

        public List<Iteration> Iterations
        {
            get => _iterations;
            // Also names FirstIteration, because that value is derived from this list and bindings
            // to it need the same notification.
            set => SetProperty(ref _iterations, value, nameof(Iterations), nameof(FirstIteration));
        }

        #endregion

        #region Commands

        /// <summary>
        /// A new Command is built on each read and has no CanExecute predicate. The IsBusy check
        /// inside AnswerTransectAsync is what stops a second run.
        /// </summary>
        public ICommand AnswerTransectCommand => new Command(async () => await AnswerTransectAsync());

        #endregion

        #region Commmand Actions

        private async Task AnswerTransectAsync()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            var validationSucessful = true;

            foreach (var iteration in Iterations)
            {
                // The &= operator does not short-circuit, so Validate runs on every iteration even
                // after one fails. Only a result of all true lets the submit continue.
                validationSucessful &= iteration.Validate();
            }

            if (!validationSucessful)
            {
                _snackbarHelper.Show("Please fix any validation errors and try again.");

                // IsBusy must be cleared on this early exit, or every later tap would return at
                // the first check.
                IsBusy = false;

                return;
            }

            // The steps run in the order visibility, save, navigate, and IsBusy stays true until
            // navigation has completed.
            InProgressTransect.SetSectionIterationVisibility(Iterations);

            await _transectService.SaveIterationsAsync(Iterations.ToArray());

            await NavigationService.NavigateToAsync<AnswerTransectViewModel>();

            IsBusy = false;
        }

        public Command<byte[]> ViewImageCommand => new Command<byte[]>(async (image) => await ViewImageAsync(image));

        private async Task ViewImageAsync(byte[] image)
        {
            await NavigationService.NavigateToAsync<ViewImageViewModel>(image);
        }

        #endregion
    }
}
