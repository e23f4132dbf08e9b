/*
 * Builds an addition report for one project. It fetches the project and company through injected
 * handlers, then filters the caller-supplied additions in memory by optional status, date and
 * address criteria. It queries the database only for the ids that pass, projects each into a
 * report row, and sorts the rows by number.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Budget = Misazo.MeldeVan.Domain.Entities.Budget;

/// <summary>
/// A null criterion disables that filter; a non-null AdditionStatuses array keeps only listed
/// statuses.
/// </summary>
public record GetAdditionsReport(List<IReadonlyAddition> Additions, Guid ProjectId, AdditionStatus[]? AdditionStatuses, DateTime? DateFrom, DateTime? DateTo, bool? HasAddress)
    : IRequest<AdditionReport>;

public class GetAdditionsReportHandler(IApplicationDbContext db, IRequestHandler<GetCompany, Application.Reports.Models.Company> companyHandler, IRequestHandler<GetProject, Application.Reports.Models.Project> projectHandler) : IRequestHandler<GetAdditionsReport, AdditionReport>
{
    public async Task<AdditionReport> Handle(GetAdditionsReport request, CancellationToken cancel)
    {
        AdditionReport element = new AdditionReport
        {
            Project = await projectHandler.Handle(new GetProject(request.ProjectId), cancel).ConfigureAwait(false),
            Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false),
        };

        var keys = new List<Guid>();
        foreach (IReadonlyAddition dto in request.Additions)
        {
            if (request.AdditionStatuses != null
                && !request.AdditionStatuses.Contains(dto.AdditionStatus))
                continue;
            // DateFrom is truncated to midnight, so additions from any time on that day are kept.
            if (request.DateFrom != null && dto.Created < request.DateFrom.Value.Date)
                continue;
            // The cutoff is midnight after DateTo, so DateTo counts as a whole day: DateTo at
            // 15:30 still keeps additions created at 23:59 that day.
            if (request.DateTo != null && dto.Created >= request.DateTo.Value.Date.AddDays(1))
                continue;
            // HasAddress true skips blank or whitespace invoice addresses; false skips non-blank
            // ones.
            if (request.HasAddress != null && string.IsNullOrWhiteSpace(dto.InvoiceAddress) == request.HasAddress.Value)
                continue;
            keys.Add(dto.Id);
        }

        // An empty key list skips the query. Row content comes from the database, not the supplied
        // objects. BudgetPostPrice sums PostPrice over budget entries matching
        // Budget.IsNotOptAltExpExpr.
        element.Additions = keys.Count > 0
            ? await db.Addition
                .Where(p => keys.Contains(p.Id))
                .Select(p => new Application.Reports.Models.Addition
                {
                    Number = p.Number,
                    InvoiceAddress = string.IsNullOrWhiteSpace(p.InvoiceAddress) ? null : p.InvoiceAddress,
                    WarningDate = p.WarningDate,
                    OfferActualPeriod = p.OfferActualPeriod,
                    DescriptionPlain = p.DescriptionText.Plain,
                    AdditionStatus = p.AdditionStatus,
                    AdditionType = p.AdditionType,
                    BudgetPostPrice = p.Budget.AsQueryable().Where(Budget.IsNotOptAltExpExpr).Sum(e => e.PostPrice),
                })
                .ToListAsync(cancel)
                .ConfigureAwait(false)
            : new List<Application.Reports.Models.Addition>();

        // When both numbers parse as integers they compare numerically ("9" before "10");
        // otherwise ordinally.
        element.Additions.Sort(
            (a1, a2)
                => int.TryParse(a1.Number, out var n1)
                && int.TryParse(a2.Number, out var n2)
                    ? n1.CompareTo(n2)
                    : string.Compare(a1.Number, a2.Number, StringComparison.Ordinal));

        return element;
    }
}
