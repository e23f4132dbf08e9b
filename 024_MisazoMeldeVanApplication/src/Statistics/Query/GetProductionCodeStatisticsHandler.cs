/*
 * Builds production code statistics for each calculation in one project, using only budgets that
 * are neither alternative nor expired. Production codes from linked tenders are loaded first into
 * a dictionary keyed by calculation id. The calculation query then projects quantities, costs,
 * prices and an invoiced share. A final pass overwrites the projected code wherever a tender code
 * exists.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Statistics.Models;

namespace Misazo.MeldeVan.Application.Statistics.Query
{
    public class GetProductionCodeStatisticsHandler : IRequestHandler<GetProductionCodeStatistics, List<ProductionCodeStatistics>>
    {
        private readonly IApplicationDbContext _db;
        public GetProductionCodeStatisticsHandler(IApplicationDbContext db)
        {
            _db = db;
        }

        public async Task<List<ProductionCodeStatistics>> Handle(GetProductionCodeStatistics request, CancellationToken cancel)
        {
            //Get only ProductionCode related to tender
            var tenders = await _db.TenderCalculationRelation
                .Where(p =>
                    p.Tender.ProjectId == request.ProjectId &&
                    !String.IsNullOrEmpty(p.Tender.ProductionCode))
                .Select(p => new
                {
                    p.CalculationId,
                    p.Tender.ProductionCode
                })
                .ToListAsync(cancel)
                .ConfigureAwait(false);

            // If a calculation links to several coded tenders, only the first code in the returned
            // order is kept.
            var dict = tenders.GroupBy(p => p.CalculationId)
                              .ToDictionary(p => p.Key, p => p.First().ProductionCode);

            // Invoiced prorates the budget's summed invoice period prices by this calculation's
            // share of the budget price. For example, 500 invoiced on a budget priced 1000 with a
            // calculation price of 200 gives 100. A zero budget price yields 0 instead of
            // dividing.
            var result = await _db.Calculation
                .Where(p =>
                    p.Budget.ProjectId == request.ProjectId &&
                    !p.Budget.IsAlternative &&
                    !p.Budget.ExpiredRevNr.HasValue)
                .Select(p => new ProductionCodeStatistics
                {
                    CalculationId = p.Id,
                    Quantity = p.ResourceQuantity,
                    PostCost = p.PostCost,
                    PostPrice = p.PostPrice,
                    ContributionMargin = p.ContributionMargin,
                    ResourceName = p.Resource.Name,
                    ProductionCode = p.Resource.CustomerId.HasValue ? null : p.Resource.ProductionCode,
                    Invoiced = p.Budget.PostPrice != 0 ? p.Budget.OutgoingInvoiceItem.Sum(w => w.PeriodPostPrice) / p.Budget.PostPrice * p.PostPrice : 0,
                    IsAddition = p.Budget.AdditionId.HasValue,
                    IsTender = p.Resource.CustomerId.HasValue,
                    IsOptional = p.Budget.IsOptional,

                })
                .ToListAsync(cancel)
                .ConfigureAwait(false);

            // A tender code replaces the projected code, including the null set for customer
            // resources. Calculations without a tender link keep their own value.
            foreach (var res in result)
            {
                if (dict.TryGetValue(res.CalculationId, out var pcode))
                {
                    res.ProductionCode = pcode;
                }
            }

            return result;
        }
    }
}
