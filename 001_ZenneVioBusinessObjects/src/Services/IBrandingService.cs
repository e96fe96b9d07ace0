/*
 * Returns the IDTOBranding logo strings asynchronously.
 */
using ZenneVio.BusinessObjects.DTOs;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    public interface IBrandingService
    {
        Task<IDTOBranding> GetBranding();
    }
}
