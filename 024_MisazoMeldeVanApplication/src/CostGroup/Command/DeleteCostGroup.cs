/*
 * Soft-deletes a cost group through MediatR, but only when nothing refers to it. The handler first
 * asks the database for references. It then marks and tracks the entity if it is free, and always
 * saves.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application;
using Misazo.MeldeVan.Application.CostGroup.Command;
using Misazo.MeldeVan.Application.Common;
using Misazo.MeldeVan.Domain.Entities;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.CostGroup.Command
{
    public record DeleteCostGroup(Domain.Entities.CostGroup CostGroup) : IRequest<bool>;

    public class DeleteCostGroupHandler : IRequestHandler<DeleteCostGroup, bool>
    {
        private IApplicationDbContext db;

        public DeleteCostGroupHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public async Task<bool> Handle(DeleteCostGroup request, CancellationToken cancel)
        {
            // True when this cost group has at least one budget, timework or incoming invoice item
            // row; any one of these blocks the delete.
            var reference = await db.CostGroup.AnyAsync(c => c.Id == request.CostGroup.Id && (c.Budget.Any() || c.Timework.Any() || c.IncomingInvoiceItem.Any()), cancel).ConfigureAwait(false);

            if (!reference)
            {
                // The row is flagged, not removed, so it stays in the table.
                request.CostGroup.IsDeleted = true;
                db.Track(request.CostGroup);
            }

            // The save runs even when the group was referenced, so the result is true only if the
            // context had changes to write.
            return
                await db.SaveChangesAsync(cancel).ConfigureAwait(false) > 0;
        }

    }
}
