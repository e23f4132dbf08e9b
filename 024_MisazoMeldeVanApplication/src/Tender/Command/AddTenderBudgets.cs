/*
 * Builds tender budget lines for a tender from a list of resources. Unit prices come from
 * operation budget rows, and delivery quantities come from the tender's month values. Every
 * resource must have at least one operation budget row, or the request fails before anything is
 * added. Temporary tenders pass the checks but get no lines.
 */
using System.Linq;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Tender.Command;

using Misazo.MeldeVan.Domain.Entities;


public class AddTenderBudgetsHandler : IRequestHandler<AddTenderBudgets>
{
    private IApplicationDbContext _db;
    private ITextConverter _textConverter;

    public AddTenderBudgetsHandler(IApplicationDbContext db, ITextConverter textConverter)
    {
        _db = db;
        _textConverter = textConverter;
    }

    public Task Handle(AddTenderBudgets request, CancellationToken cancel)
    {
        // A null tender ends the request at once, without opening a transaction.
        if (request.Tender == null) return Task.CompletedTask;

        return _db.ExecuteInTransactionAsync(async () =>
        {
            var reqResourceIds = request.Resources.Select(c => c.Id);

            var operationBudgetResources = _db.OperationBudgetResources
                .Where(row => reqResourceIds.Contains(row.ResourceId))
                .ToList();

            // Averages every unit price per resource id; for example, two rows for one resource
            // priced 10 and 20 give 15.
            var unitPricesGroupByResources = operationBudgetResources
                .Select(row => new { Id = row.ResourceId, row.UnitPrice })
                .GroupBy(row => row.Id)
                .ToDictionary(row => row.Key, row => row.Average(r => r.UnitPrice));

            // The month values are read straight from the database without tracking, so reducing
            // them below changes nothing in the context.
            var commitmentValueGrups = await _db.Entry(request.Tender)
                              .Collection(t => t.TendersMonthValues)
                              .Query().AsNoTracking().ToListAsync(cancel);

            // Each month value becomes its DeliveryPeriod0 start, end and quantity, which is the
            // shape ComputeTenderBudget takes.
            var commitmentsGrups = commitmentValueGrups
                .Select(commit => new
                {
                    PeriodFrom = commit.DeliveryPeriod0.From(),
                    PeriodTo = commit.DeliveryPeriod0.To(),

                    commit.Quantity,
                })
                .ToList();

            // Duplicate resource ids collapse to one entry that keeps the first title, so each
            // missing resource is reported once.
            var resourcesValues = request.Resources
                .GroupBy(c => c.Id)
                .Select(c => new { Id = c.Key, c.First().Title });

            foreach (var resource in resourcesValues)
            {
                // Throws ArgumentException with the resource title passed through _textConverter,
                // which aborts the transaction before any line is added.
                if (operationBudgetResources.All(item => item.ResourceId != resource.Id))
                {
                    var exceptionCaption = $"Brak jednostki kalkulacyjnej w budżecie operacji dla zasobu: {_textConverter.ToText(resource.Title)}";
                    throw new ArgumentException(exceptionCaption);
                }
            }

            if (!request.Tender.IsTemp)
            {
                var tenderBudgets = TenderBudgetCompute.ComputeTenderBudget(
                    commitmentsGrups,
                    request.Resources,
                    unitPricesGroupByResources,
                    request.Tender);

                // Adds the lines computed from the averaged prices and delivery quantities to the
                // context.
                await _db.TenderBudget.AddAsync(tenderBudgets);
            }
        });
    }
}
