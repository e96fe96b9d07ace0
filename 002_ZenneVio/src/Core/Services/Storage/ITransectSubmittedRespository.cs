/*
 * Stores records of submitted transects. It lists them, for one user if one is given, saves one
 * record per call and deletes a given list in a single call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Models.TrackedItems;

namespace ZenneVio.Core.Services.Storage
{
    public interface ITransectSubmittedRespository
    {
        Task<List<TransectSubmitted>> GetTransectSubmittedsAsync(Guid? userId = default);

        Task DeleteTransectSubmittedsAsync(List<TransectSubmitted> TransectSubmitteds);

        Task SaveTransectSubmittedAsync(TransectSubmitted transectSubmitted);
    }
}
