/*
 * Shows one questionnaire iteration for answering and saves it. InitializeAsync receives the
 * Iteration as navigation data. It fills in a missing location from the in-progress transect,
 * publishes the iteration through the bound Iteration property, and then lets the base class clear
 * InitialLoad. SaveAsync validates the iteration, stores it through the transect service and then
 * removes the last back-stack entry. The image and location commands navigate onward, passing the
 * image bytes or the current iteration.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Transect;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;
using ZenneVio.Exceptions;
using System.Linq;
using ZenneVio.Core.ViewModels;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;

namespace ZenneVio.ViewModels
{
    public class QuestionsViewModel : ViewModelBase
    {
        private readonly ITransectService _transectService;
        private readonly ISnackbarHelper _snackbarHelper;
        private Iteration _iteration;

        public QuestionsViewModel(
            INavigationService navigationService,
            IIdentityService identityService,
            ITransectService transectService,
            ISnackbarHelper snackbarHelper) : base(navigationService, identityService, snackbarHelper)
        {
            _transectService = transectService;
            _snackbarHelper = snackbarHelper;
        }

        public override async Task InitializeAsync(object navigationData)
        {

            // The cast assumes the caller always passes an Iteration; any other type throws
            // InvalidCastException, and null fails at the Location check.
            var iteration = (Iteration)navigationData;

            // An iteration stored without a location is read back at Location.Default.
            if (iteration.Location == null || iteration.Location == Location.Default)
            {
                // The flag is true when any answer is an AddressConfirmation question and is
                // passed unchanged to GetLocationAsync.
                var useLocationIfAvailable = iteration.Answers.Any(a => a.QuestionType == EQuestionType.AddressConfirmation);

                try
                {
                    iteration.Location = await _transectService.InProgressTransect.GetLocationAsync(useLocationIfAvailable);
                }
                catch (ServiceAuthenticationException)
                {
                    // An expired login ends initialisation early: Iteration stays unset and
                    // base.InitializeAsync is never reached, so InitialLoad stays true.
                    await LoginExpiredAsync();
                    return;
                }
            }

            Iteration = iteration;

            await base.InitializeAsync(navigationData);
        }

        public Iteration Iteration
        {
            get => _iteration;
            set => SetProperty(ref _iteration, value);
        }

        /// <summary>
        /// Each read of the property builds a new Command; the binding keeps whichever instance it
        /// read.
        /// </summary>
        public Command SaveCommand => new Command(async () => await SaveAsync());

        private async Task SaveAsync()
        {
            // The busy flag stops repeated taps from starting overlapping saves while one is still
            // awaiting.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            // On failure IsBusy is reset before returning, so the command can run again once the
            // answers are corrected.
            if (!Iteration.UpdateIsValidBasedOnCurrentValidity())
            {
                _snackbarHelper.Show("Please fix any validation errors and try again.");
                IsBusy = false;
                return;
            }

            try
            {
                await _transectService.SaveIterationsAsync(Iteration);

                // The back-stack entry is removed only after the save has completed.
                await NavigationService.RemoveLastFromBackStackAsync();
            }
            finally
            {
                IsBusy = false;
            }
        }

        public Command<byte[]> ViewImageCommand => new Command<byte[]>(async (image) => await ViewImageAsync(image));

        private async Task ViewImageAsync(byte[] image)
        {
            await NavigationService.NavigateToAsync<ViewImageViewModel>(image);
        }

        public ICommand StartLocationEditCommand => new Command(async () => await StartLocationEditAsync());

        private async Task StartLocationEditAsync()
        {
            await NavigationService.NavigateToAsync<UpdateIterationLocationViewModel>(new List<Iteration> { Iteration });
        }
    }
}
