/*
 * Cancels a subcontractor proposal on a tender. It loads the tender with its project, then gathers
 * the budgets whose calculations are linked to that tender. It returns false when no such tender
 * exists or when any of those budgets has locked costs. Otherwise it runs CancelCalculationsAsync
 * inside one transaction and returns true.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Tender.Command;

public partial class CancelSubcontractorProposalHandler : IRequestHandler<CancelSubcontractorProposal, bool>
{
    private IApplicationDbContext context;

    public CancelSubcontractorProposalHandler(IApplicationDbContext db)
    {
        context = db;
    }

    public async Task<bool> Handle(CancelSubcontractorProposal request, CancellationToken cancel)
    {
        // Tenders with TenderType.None count as not found, so a request for one returns false.
        var tender = await context.Tender
            .Where(c => c.Id == request.TenderId && c.TenderType != TenderType.None)
            .Include(c => c.Project)
            .FirstOrDefaultAsync(cancel).ConfigureAwait(false);
        if (tender == null)
            return false;

        var calculator = new BudgetCalculator(tender.Project);

        // The calculations, their resources and their tender links are loaded together with each
        // budget for the cancellation step.
        var budgets = await context.Budget
            .Where(c => c.Calculation.Any(e => e.TenderCalculationRelation.Any(t => t.TenderId == tender.Id)))
            .Include(c => c.Calculation).ThenInclude(e => e.Resource)
            .Include(c => c.Calculation).ThenInclude(e => e.TenderCalculationRelation)
            .ToListAsync(cancel).ConfigureAwait(false);

        // A single cost-locked budget blocks the whole cancellation before anything is changed.
        if (budgets.Any(c => c.IsCostLocked))
            return false;

        await context.ExecuteInTransactionAsync(() => CancelCalculationsAsync(tender, budgets, calculator, cancel)).ConfigureAwait(false);
        return true;
    }
}
