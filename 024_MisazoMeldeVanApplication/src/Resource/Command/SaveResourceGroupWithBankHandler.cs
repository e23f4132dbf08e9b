/*
 * Saves a resource group inside one transaction. When the group is new, it also creates a relation
 * that links the group to the given bank. The bank itself is tracked and saved only when
 * UpdateResourceMarkupPercent is set. The result reports success once the transaction returns.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MediatR;
using Misazo.MeldeVan.Application.Common;
using Misazo.MeldeVan.Application.Resource.Models;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

#nullable disable

namespace Misazo.MeldeVan.Application.Resource.Command
{
    /// <summary>
    /// Bank supplies the relation's bank id for a new group, and is itself saved only when the flag
    /// is set.
    /// </summary>
    public record SaveResourceGroupWithBank(ResourceGroup Group, ResourceBank Bank, bool UpdateResourceMarkupPercent) : IRequest<SaveResourceGroupResult>;

    public class SaveResourceGroupWithBankHandler : IRequestHandler<SaveResourceGroupWithBank, SaveResourceGroupResult>
    {
        private IApplicationDbContext dbq;
        private IUser dbr;

        public SaveResourceGroupWithBankHandler(IApplicationDbContext db, IUser user)
        {
            dbq = db;
            dbr = user;
        }

        public async Task<SaveResourceGroupResult> Handle(SaveResourceGroupWithBank request, CancellationToken cancel)
        {
            var result = new SaveResourceGroupResult();
            // Captured before Track, so the decision rests on the id as the request delivered it.
            var added = request.Group.Id == Guid.Empty;


            await dbq.ExecuteInTransactionAsync(async () =>
            {
                //Update resource group
                dbq.Track(request.Group);

                // Existing groups keep their relations; only a new group gets one.
                if (added)
                {
                    //create a new resource bank group relation
                    ResourceGroupBankRelation newRelation = new ResourceGroupBankRelation
                    {
                        Id = Guid.CreateVersion7(),
                        ResourceGroupId = request.Group.Id,
                        ResourceBankId = request.Bank.Id
                    };
                    dbq.Track(newRelation);

                }

                //Update the resource mark up percent. This value will be used to update
                //the enclosed resources

                if (request.UpdateResourceMarkupPercent)
                {
                    dbq.Track(request.Bank);
                    // Writes the group, any new relation and the bank before the final save; this
                    // call receives no cancellation token.
                    await dbq.SaveChangesAsync();
                }

                // Runs in every case and saves whatever is still pending, or nothing after the
                // save above.
                await dbq.SaveChangesAsync(cancel);
            }).ConfigureAwait(false);

            // Set only after the transaction returns; a failure surfaces as an exception, not as
            // Success false.
            result.Success = true;

            return result;
        }
    }
}
