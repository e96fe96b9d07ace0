/*
 * Exposes submitted transects as a read-only collection, with an asynchronous SetupAsync step.
 */
using ZenneVio.Core.Models.Questionnaires;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace ZenneVio.Core.Services.TransectSubmittedService
{
    public interface ITransectSubmittedService
    {
        ReadOnlyCollection<TransectSubmitted> Submissions { get; }

        Task SetupAsync();
    }
}
