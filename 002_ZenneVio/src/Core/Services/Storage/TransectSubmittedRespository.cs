/*
 * Stores records of sent transects in the local database, converting each model to and from its
 * DpoTransectSubmitted row. A read returns either every record or only one user's, depending on
 * whether a user id is given. Saving copies the SqliteId the database gives the row back onto the
 * caller's model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenneVio.Core.Models.Dpos;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Services.Storage;

namespace ZenneVio.Core.Services.Storage
{
    public class TransectSubmittedRespository : ITransectSubmittedRespository
    {
        private readonly IZenneViosDatabase _zenneViosDatabase;

        public TransectSubmittedRespository(IZenneViosDatabase zenneViosDatabase)
        {
            _zenneViosDatabase = zenneViosDatabase;
        }

        public async Task<List<TransectSubmitted>> GetTransectSubmittedsAsync(Guid? userId = null)
        {
            List<DpoTransectSubmitted> dpoTransectSubmitteds;

            if (userId.HasValue)
            {
                // Only rows whose UserId equals the given id are read.
                dpoTransectSubmitteds = await _zenneViosDatabase.GetItemsWhereAsync<DpoTransectSubmitted>(t => t.UserId == userId);
            }
            else
            {
                dpoTransectSubmitteds = await _zenneViosDatabase.GetItemsAsync<DpoTransectSubmitted>();
            }

            return dpoTransectSubmitteds.Select(t => t.ToModel()).ToList();
        }

        public async Task DeleteTransectSubmittedsAsync(List<TransectSubmitted> TransectSubmitteds)
        {
            foreach (var transectSubmitted in TransectSubmitteds)
            {
                // Records are deleted one call at a time, in order, so a failure partway through
                // leaves the earlier records already deleted.
                await _zenneViosDatabase.DeleteItemAsync(new DpoTransectSubmitted(transectSubmitted));
            }
        }

        public async Task SaveTransectSubmittedAsync(TransectSubmitted transectSubmitted)
        {
            var dpoTransectSubmitted = new DpoTransectSubmitted(transectSubmitted);
            await _zenneViosDatabase.SaveItemAsync(dpoTransectSubmitted);
            // The save fills in the row's SqliteId. Copying it back keeps the caller's model in
            // step with the stored row.
            transectSubmitted.SqliteId = dpoTransectSubmitted.SqliteId;
        }
    }
}
