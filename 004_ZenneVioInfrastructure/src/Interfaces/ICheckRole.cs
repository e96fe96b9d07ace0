/*
 * Contract for adding a standard set of roles asynchronously.
 */
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Identity;

namespace ZenneVio.Infrastructure.Interfaces
{
   public interface ICheckRole
    {
        Task AddStandardRolesAsync();
    }
}
