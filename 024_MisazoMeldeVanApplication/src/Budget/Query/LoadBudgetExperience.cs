/*
 * Fills missing parts of a BudgetExperience in place and returns nothing, so the caller reads the
 * same object afterward. The RTF description is loaded when only its text id is set. The
 * calculation list is copied from the budget's calculations when it is still null. Each part is
 * loaded only if absent, so sending the request again leaves filled data untouched.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Application.Budget.Models;

namespace Misazo.MeldeVan.Application.Budget.Query;

using Misazo.MeldeVan.Domain.Entities;

public record LoadBudgetExperience(BudgetExperience BudgetExperience):IRequest;

public class LoadBudgetExperienceHandler(IApplicationDbContext db) : IRequestHandler<LoadBudgetExperience>
{
    public async Task Handle(LoadBudgetExperience request, CancellationToken cancel)
    {
        // An empty RTF string counts as missing. If no text row has that id, FirstOrDefaultAsync
        // leaves DescriptionRtf null.
        if (request.BudgetExperience.DescriptionTextId != null && string.IsNullOrEmpty(request.BudgetExperience.DescriptionRtf))
        {
            request.BudgetExperience.DescriptionRtf = await db.Text.Where(p => p.Id == request.BudgetExperience.DescriptionTextId).Select(p => p.Rtf).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
        }

        if(request.BudgetExperience.Calculations == null)
        {
            // Each copy gets a fresh Id, while CalculationId and CalculationParentId keep the
            // source keys. FromTender is true when the resource has a CustomerId.
            request.BudgetExperience.Calculations = await db.Calculation
             .Where(p => p.BudgetId == request.BudgetExperience.BudgetId)
             .Select(p => new ExperienceCalculation
             {
                 Id = Guid.NewGuid(),
                 Formula = p.Formula,
                 Formula2 = p.Formula2,
                 Notes = p.Notes,
                 LossPercent = p.LossPercent,
                 ResourceId = p.ResourceId,
                 UnitQuantity = p.UnitQuantity,
                 Frequency = p.Frequency,
                 CalculationGroupId = p.CalculationGroupId,
                 CalculationGroupName = p.CalculationGroup.Name,
                 FromTender = p.Resource.CustomerId != null,
                 IsCalculated = p.Resource.IsCalculated,
                 ResourceSelfCost = p.ResourceSelfCost,
                 ResourceName = p.Resource.Name,
                 ParentId = p.Resource.ParentId,
                 CalculationId = p.Id,
                 CalculationParentId = p.ParentId,
                 CalculationCreated = p.Created,
                 CalculationSeqNr = p.SequenceNr,
             }).ToListAsync(cancel).ConfigureAwait(false);

            // WorkCode and the names of predefined resources are set in memory after the query has
            // run.
            request.BudgetExperience.Calculations.ForEach((p) =>
            {
                p.WorkCode = request.BudgetExperience.WorkCode;
                if (Resource.IsPredefined(p.ResourceId))
                {
                    p.ResourceName = new Resource { Id = p.ResourceId }.NativeName;
                }
            });
        }
    }
}
