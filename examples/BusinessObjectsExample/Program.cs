// Calls 001_ZenneVioBusinessObjects' jobs on the command line's input and prints what comes back:
//   string <Name> [modelType]          a UI string of DradatraResources (blank model type: Default)
//   defaults                           the defaults of a new questionnaire, answer type and data export
//   section [conditionalQuestionId]    whether a section is conditional, and its iterations
//   user [id]                          whether a user being edited is new
//   pages <totalItems> <itemsPerPage>  the page count
using System;
using ZenneVio.BusinessObjects.Resources;
using ZenneVio.BusinessObjects.ViewModels.Concrete;
using ZenneVio.Infrastructure.Helpers;

var arg = (int i) => args.Length > i ? args[i] : null;
switch (arg(0))
{
    case "string":
        Console.WriteLine(typeof(DradatraResources).GetMethod(args[1], new[] { typeof(string) }).Invoke(null, new object[] { arg(2) }));
        break;
    case "defaults":
        var questionnaire = new QuestionnaireViewModel();
        var answerType = new AnswerTypeViewModel();
        var export = new DataExportListViewModel();
        Console.WriteLine($"questionnaire: {questionnaire.Start:d} to {questionnaire.End:d}, app {questionnaire.MinimumMobileAppVersion}");
        Console.WriteLine($"answer type: {answerType.ReportingDataType}, at least {answerType.MinRequiredAnswers} answer(s)");
        Console.WriteLine($"data export: {export.Start:d} to {export.End:d}");
        break;
    case "section":
        var section = new SectionViewModel { ConditionalQuestion1 = arg(1) == null ? null : Guid.Parse(arg(1)) };
        Console.WriteLine($"conditional: {section.ConditionalSection}, iterations: {section.QuestionIterations}");
        break;
    case "user":
        Console.WriteLine($"new user: {new UserEditViewModel { Id = arg(1) == null ? Guid.Empty : Guid.Parse(arg(1)) }.IsNewUser()}");
        break;
    case "pages":
        Console.WriteLine(new PagingInfo { TotalItems = int.Parse(args[1]), ItemsPerPage = int.Parse(args[2]) }.TotalPages);
        break;
    default:
        Console.WriteLine("usage: string <Name> [modelType] | defaults | section [conditionalQuestionId] | user [id] | pages <totalItems> <itemsPerPage>");
        return 1;
}
return 0;
