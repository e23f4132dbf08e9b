/*
 * Counts the distinct XmlProjectId values among a project's budgets that have no ExpiredRevNr, are
 * not alternatives and have the requested AdditionId. When a subcontractor id is given, the count
 * is further limited to budgets tied to a tender with that subcontractor.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Expressions;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetXmlExportFilesCount(Guid ProjectId, Guid? AdditionId = null, Guid? SubcontractorId = null) : IRequest<int>;

public class GetXmlExportFilesCountHandler : IRequestHandler<GetXmlExportFilesCount, int>
{
    readonly IApplicationDbContext ctx;
    public GetXmlExportFilesCountHandler(IApplicationDbContext db)
    {
        ctx = db;
    }
    public Task<int> Handle(GetXmlExportFilesCount request, CancellationToken cancel)
    {
        // With C# equality, a null AdditionId in the request matches only budgets whose AdditionId
        // is also null.
        var filters = PredicateBuilder.New<Domain.Entities.Budget>(c => c.ProjectId == request.ProjectId
            && !c.ExpiredRevNr.HasValue && !c.IsAlternative && c.AdditionId == request.AdditionId);

        if (request.SubcontractorId.HasValue)
        {
            filters = filters.And(c => c.TenderBudgetBudget.Any(e => e.Tender.Subcontractor.Any(q => q.Id == request.SubcontractorId.Value)));
        }
        // Grouping then counting gives the number of distinct XmlProjectId values, so three
        // budgets with X, X and Y count as 2.
        return ctx.Budget
            .Where(filters)
            .Select(e => new
            {
                e.XmlProjectId
            }).GroupBy(e => e.XmlProjectId).CountAsync(cancel);
    }
}
