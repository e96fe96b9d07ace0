/*
 * Drives the screen that lists a transect's section iterations, working on the shared
 * InProgressTransect held by the transect service. On initialization it creates one iteration for
 * each section limited to a single iteration that has none yet, saves them, and then runs the base
 * initialization. The add and edit commands pass an iteration to QuestionsViewModel, and add is
 * refused once a section is full. Finishing validates every section before navigating to
 * FinishTransectViewModel, and IsBusy keeps two finishes from running at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Transect;
using ZenneVio.Services.IdentifyService;
using ZenneVio.Services.Navigation;
using ZenneVio.ViewModels;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.ViewModels
{
  public class AnswerTransectViewModel : ViewModelBase
  {
    // Services //

    private readonly ISnackbarHelper _snackbarHelper;
    private readonly ITransectService _transectService;

    public AnswerTransectViewModel(
      ISnackbarHelper snackbarHelper,
      ITransectService transectService,
      INavigationService navigationService,
      IIdentityService identityService) : base(navigationService, identityService, snackbarHelper)
    {
      _snackbarHelper = snackbarHelper;
      _transectService = transectService;
    }

    public override async Task InitializeAsync(object navigationData)
    {
      // Add questions that can only have 1 answer   
      var newIterations = new List<Iteration>();
      // Only sections whose QuestionIterations is exactly 1 get an iteration here, and the Any()
      // check skips sections that already hold one.
      foreach (var sectionIterations in InProgressTransect.StandardSectionIterations)
      {
        if (sectionIterations.Section.QuestionIterations == 1 && !sectionIterations.Iterations.Any())
          newIterations.Add(sectionIterations.CreateIteration());
      }

      // The new iterations are saved in one batch, which is skipped when nothing was created, and
      // saving finishes before base.InitializeAsync runs.
      if (newIterations.Any())
        await _transectService.SaveIterationsAsync(newIterations.ToArray());

      await base.InitializeAsync(navigationData);
    }

    // Commands //

    public InProgressTransect InProgressTransect => _transectService.InProgressTransect;

    public Command<SectionIterations> AddIterationCommand => new Command<SectionIterations>(async sectionIterations => await AddIteration(sectionIterations));

    private async Task AddIteration(SectionIterations sectionIterations)
    {
      // A full section shows a snackbar and returns without creating an iteration or navigating.
      if (sectionIterations.ContainsMaximumIterations())
      {
        _snackbarHelper.Show("Can not add any more records.");
        return;
      }

      var iteration = sectionIterations.CreateIteration();
      // The new iteration goes to the questions page as navigation data and is not saved by this
      // method.
      await NavigationService.NavigateToAsync<QuestionsViewModel>(iteration);
    }

    public Command<Iteration> EditIterationCommand => new Command<Iteration>(async iteration => await EditIteration(iteration));

    private async Task EditIteration(Iteration iteration)
    {
      // A null command parameter is ignored.
      if (iteration == null)
        return;

      // The questions page receives what Copy returns, not the iteration held by the section.
      await NavigationService.NavigateToAsync<QuestionsViewModel>(iteration.Copy());
    }

    public ICommand FinishTransectCommand => new Command(async () => await FinishTransectAsync());

    private async Task FinishTransectAsync()
    {
      // IsBusy is set here and cleared on both exit paths, so a second tap while a finish is
      // running returns at once.
      if (IsBusy)
        return;

      IsBusy = true;

      var validation = true;
      // The &= operator calls Validate on every section instead of stopping at the first failure.
      // The result stays true only if all sections return true, and it is true when there are no
      // sections.
      foreach (var section in InProgressTransect.StandardSectionIterations)
        validation &= section.Validate();

      if (!validation)
      {
        _snackbarHelper.Show("Please fix any validation errors and try again.");
        IsBusy = false;
        return;
      }

      await NavigationService.NavigateToAsync<FinishTransectViewModel>();

      IsBusy = false;
    }
  }
}
