/*
 * Starts navigation towards a given Location, completing asynchronously.
 */
using System.Threading.Tasks;
using ZenneVio.Core.Models.Questionnaires;

namespace ZenneVio.Core.Services.GpsNavigation
{
    public interface IGpsNavigationService
    {
        Task StartNavigationAsync(Location location);
    }
}
