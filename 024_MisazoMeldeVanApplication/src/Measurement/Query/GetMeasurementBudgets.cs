/*
 * Loads the unexpired budgets of one addition, or of a project's base budgets when no addition is
 * given, in one database query. The query also fetches each budget's measurement item, its plain
 * description text and the sum of the period quantities of its outgoing invoice items. Those
 * values are then copied onto the budget objects before the list is returned.
 */
using System.Linq.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Measurement.Query;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Get Budgets.
/// </summary>
/// <param name="ProjectId">Project Id</param>
/// <param name="AdditionId">Addition Id</param>
public record GetMeasurementBudgets(Guid ProjectId, Guid? AdditionId = null) : IRequest<List<Budget>>;

/// <summary>
/// GetMeasurementBudgetsHandler.
/// Gets budgets and aggregated invoiced quantity in one query.
/// </summary>
public class GetMeasurementBudgetsHandler : IRequestHandler<GetMeasurementBudgets, List<Budget>>
{
    readonly IApplicationDbContext _db;

    public GetMeasurementBudgetsHandler(IApplicationDbContext db) => _db = db;

    public async Task<List<Budget>> Handle(GetMeasurementBudgets request, CancellationToken cancel)
    {
        // The check that ExpiredRevNr is null is ANDed onto an empty starting predicate, so only
        // unexpired budgets pass.
        Expression<Func<Budget, bool>> predicate = PredicateBuilder.And<Budget>(PredicateBuilder.New<Budget>(), p => p.ExpiredRevNr == null);
        // With an AdditionId the project id is not checked; without one, only the project's
        // budgets that have no addition match.
        predicate = request.AdditionId != null
            ? PredicateBuilder.And<Budget>(predicate, p => p.AdditionId == request.AdditionId.Value)
            : PredicateBuilder.And<Budget>(predicate, p => p.AdditionId == null && p.ProjectId == request.ProjectId);

        // The anonymous projection lets the database compute the sum; the in-memory Select then
        // writes the results into the budget entities.
        return (await _db.Budget
            .Where(predicate)
            .Select(p => new { Budget = p, p.MeasurementItem, InvoicedQuantity = p.OutgoingInvoiceItem.Sum(w => w.PeriodQuantity), DescriptionPlain = p.DescriptionText!.Plain })
            .ToListAsync(cancel).ConfigureAwait(false))
            .Select(p => { p.Budget.MeasurementItem = p.MeasurementItem; p.Budget.DescriptionText = new Text { Plain = p.DescriptionPlain }; p.Budget.InvoicedQuantity = p.InvoicedQuantity; return p.Budget; })
            .ToList();
    }
}
