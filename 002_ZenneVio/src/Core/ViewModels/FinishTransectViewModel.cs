/*
 * Runs the last screen of an in-progress transect. On initialization it builds one post-section
 * iteration per section, reusing a section's first existing iteration or creating a new one
 * stamped with the current location. Both send commands validate every iteration, persist them
 * through the transect service, and then either send immediately or queue for later. Afterwards
 * they clear the navigation back stack. IsBusy blocks re-entry and, through
 * ChangeCanExecuteIsBusy, enables or disables both send commands. An authentication failure during
 * the location lookup or an immediate send hands control to the login-expired flow.
 */
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Exceptions;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
    public class FinishTransectViewModel : ViewModelBase
    {
        private readonly ITransectService _transectService;
        private readonly ISnackbarHelper _snackbarHelper;

        public FinishTransectViewModel(INavigationService navigationService, ITransectService transectService, IIdentityService identityService, ISnackbarHelper snackbarHelper)
            : base(navigationService, identityService, snackbarHelper)
        {
            _transectService = transectService;
            _snackbarHelper = snackbarHelper;
        }

        public override async Task InitializeAsync(object navigationData)
        {
            Location location = null;
            try
            {
                // The location is fetched once and shared by every iteration created in the loop
                // below.
                location = await InProgressTransect.GetLocationAsync(true);
            }
            catch (ServiceAuthenticationException)
            {
                // Returning here leaves Iterations unset and skips base initialization.
                await LoginExpiredAsync();
                return;
            }

            List<Iteration> iterations = new List<Iteration>();
            foreach (SectionIterations sectionIterations in InProgressTransect.PostSectionIterations)
            {
                // Only a section's first existing iteration is shown; a section with three saved
                // iterations contributes just one entry.
                if (sectionIterations.Iterations.Any())
                    iterations.Add(sectionIterations.Iterations.First());
                else
                {
                    // A section with no iterations gets a fresh one, so every post-section has
                    // something to fill in.
                    Iteration iteration = sectionIterations.CreateIteration();
                    iteration.Location = location;
                    iterations.Add(iteration);
                }
            }
            // Assigned once after the loop, so a single property-changed notification covers the
            // full list.
            Iterations = iterations;

            await base.InitializeAsync(navigationData);
        }

        public InProgressTransect InProgressTransect => _transectService.InProgressTransect;

        private List<Iteration> _iterations;
        public List<Iteration> Iterations
        {
            get { return _iterations; }
            set { SetProperty(ref _iterations, value); }
        }


        /// <summary>
        /// Created lazily so that bindings and ChangeCanExecuteIsBusy share one instance, whose
        /// availability follows CanExecuteIsBusy.
        /// </summary>
        public Command SendNowCommand => _sendNowCommand ?? (_sendNowCommand = new Command(async () => await SendNowAsync(), CanExecuteIsBusy));
        private Command _sendNowCommand;
        async Task SendNowAsync()
        {
            // Ignores a second invocation while a previous save or send is still running.
            if (IsBusy)
                return;

            IsBusy = true;

            if (!await SaveIterationsAsync())
            {
                _snackbarHelper.Show("Please fix any validation errors and try again.");
                IsBusy = false;
                return;
            }

            // success stays false when a non-authentication exception is caught, so the failure
            // snackbar is shown.
            bool success = false;
            try
            {
                success = await _transectService.SendTransectNowAsync(InProgressTransect.TransectId);
            }
            catch (ServiceAuthenticationException)
            {
                await LoginExpiredAsync();
                return;
            }
            catch (Exception ex)
            {
                // Other errors are recorded with the current user id and then fall through to the
                // failure message.
                Crashes.TrackException(ex, new { UserId = ZenneVio.Helpers.Settings.UserId });
            }

            if (success)
            {
                // When the randomiser list-location-only setting is on and this transect came from
                // a randomiser set entry, the user returns to the randomiser set screen; otherwise
                // the stack is cleared back to the root.
                if (ZenneVio.Helpers.Settings.RandomiserUseListLocationOnly && InProgressTransect.RandomiserSetEntryId != null)
                    await NavigationService.RemoveBackStackToViewModelAsync<RandomiserSetViewModel>();
                else
                    await NavigationService.RemoveBackStackToRootAsync();
                _snackbarHelper.Show("Survey successfully sent.");
            }
            else
            {
                _snackbarHelper.Show("There was a problem sending the survey, please try again.");
            }

            IsBusy = false;
        }

        public Command SendLaterCommand => _sendLaterCommand ?? (_sendLaterCommand = new Command(async () => await SendLaterAsync(), CanExecuteIsBusy));
        private Command _sendLaterCommand;
        async Task SendLaterAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            if (!await SaveIterationsAsync())
            {
                _snackbarHelper.Show("Please fix any validation errors and try again.");
                IsBusy = false;
                return;
            }

            // The transect is queued for later sending, and no result is checked before navigating
            // away.
            await _transectService.SendTransectLaterAsync(InProgressTransect.TransectId);

            if (ZenneVio.Helpers.Settings.RandomiserUseListLocationOnly && InProgressTransect.RandomiserSetEntryId != null)
                await NavigationService.RemoveBackStackToViewModelAsync<RandomiserSetViewModel>();
            else
                await NavigationService.RemoveBackStackToRootAsync();

            IsBusy = false;
        }

        async Task<bool> SaveIterationsAsync()
        {
            var valid = true;
            // The loop does not stop at the first invalid iteration, so Validate runs on all of
            // them.
            foreach (Iteration iteration in Iterations)
            {
                if (!iteration.Validate())
                    valid = false;
            }

            if (!valid)
            {
                // Clears IsBusy here as well; both callers also reset it when false is returned.
                IsBusy = false;
                return false;
            }
            else
            {
                // Iterations are persisted only after every one of them has passed validation.
                await _transectService.SaveIterationsAsync(Iterations.ToArray());
                return true;
            }
        }

        /// <summary>
        /// Unlike the cached send commands, a new command is created on each read of this property.
        /// </summary>
        public Command<byte[]> ViewImageCommand => new Command<byte[]>(async (image) => await ViewImageAsync(image));
        async Task ViewImageAsync(byte[] image)
        {
            await NavigationService.NavigateToAsync<ViewImageViewModel>(image);
        }

        /// <summary>
        /// Makes both send commands re-evaluate CanExecuteIsBusy so the buttons reflect the current
        /// busy state.
        /// </summary>
        protected override void ChangeCanExecuteIsBusy()
        {
            SendLaterCommand.ChangeCanExecute();
            SendNowCommand.ChangeCanExecute();
        }
    }
}
