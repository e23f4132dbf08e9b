/*
 * Builds a list of outgoing-invoice statistics rows for a MediatR request. Optional filters from
 * the request are combined into one predicate and applied in a single database query, which
 * projects each invoice together with its project details. A second query runs only when the
 * result holds addition-type invoices. It sums their item prices per addition and writes a text
 * label into each matching row's Additions.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Statistics.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Statistics.Query
{
    using Misazo.MeldeVan.Domain.Entities;
    public class GetInvoiceStatisticsHandler : IRequestHandler<GetInvoiceStatistics, List<InvoiceStatisticsItem>>
    {
        private IApplicationDbContext db;

        public GetInvoiceStatisticsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public async Task<List<InvoiceStatisticsItem>> Handle(GetInvoiceStatistics request, CancellationToken cancel)
        {
            // Each filter below is ANDed onto this predicate only when the request sets it.
            var predicate = PredicateBuilder.New<OutgoingInvoice>();

            // Keeps invoices whose project has a UserProject link for the requested user.
            if(request.UserId != null)
                predicate = predicate.And(p => p.Project.UserProject.Any(q => q.UserId == request.UserId.Value));

            // A null or empty Statuses array adds no status constraint.
            if (request.Statuses is not null && request.Statuses.Length > 0)
                predicate = predicate.And(p => request.Statuses.Contains(p.Project.ProjectStatus));

            // When Regular is false, Interim and Final invoices are excluded; when it is true, no
            // type constraint is added here.
            if(!request.Regular)
                predicate = predicate.And(p => p.OutgoingInvoiceType != OutgoingInvoiceType.Interim && p.OutgoingInvoiceType != OutgoingInvoiceType.Final);

            // If both Regular and Addition are false, only invoices of other types remain.
            if (!request.Addition)
                predicate = predicate.And(p => p.OutgoingInvoiceType != OutgoingInvoiceType.Addition);

            // Both date bounds are inclusive and compared against InvoiceDate.
            if (request.From != null)
                predicate = predicate.And(p => p.InvoiceDate >= request.From);

            if (request.To != null)
                predicate = predicate.And(p => p.InvoiceDate <= request.To);

            var items = await db.OutgoingInvoice
                .Where(predicate)
                .Select(p => new InvoiceStatisticsItem
                {
                    Id = p.Id,                    
                    ProjectNr = p.Project.Number,
                    ProjectName = p.Project.Name,
                    LeaderName = p.Project.ProjectLeaderName,
                    ProjectStatus = p.Project.ProjectStatus,
                    DepositPeriodAmount = p.DepositPeriodAmount,
                    PeriodAmount = p.PeriodAmount,
                    Date = p.InvoiceDate,
                    Nr = p.InvoiceNr,
                    SequenceNr = p.SequenceNr,
                    Type = p.OutgoingInvoiceType
                }).ToListAsync(cancel).ConfigureAwait(false);

            // Only addition invoices need the extra lookup, and when there are none the second
            // query is skipped.
            var ids = items.Where(p => p.Type == OutgoingInvoiceType.Addition).Select(p => p.Id).ToArray();

            if(ids.Length > 0)
            {                
                // Groups the items per invoice and per addition and sums PeriodPostPrice, so two
                // items of 100 and 50 on the same addition give Amount 150.
                var extras = await db.OutgoingInvoiceItem
                    .Where(p => ids.Contains(p.OutgoingInvoiceId))
                    .GroupBy(p => new
                        {
                            p.OutgoingInvoiceId,
                            p.Budget.Addition.AdditionType,
                            p.Budget.Addition.Name,
                            p.Budget.Addition.Number
                        })
                    .Select(p => new
                    {
                        p.Key.OutgoingInvoiceId,
                        p.Key.AdditionType,
                        p.Key.Name,
                        p.Key.Number,
                        Amount = p.Sum(w => w.PeriodPostPrice)
                    })
                    .ToListAsync(cancel).ConfigureAwait(false);

                var dict = extras
                    .GroupBy(p => p.OutgoingInvoiceId)
                    .ToDictionary(p=> p.Key, p => 
                    {
                        var additions = p.ToArray().Select(b => new Addition
                        {
                            AdditionType = b.AdditionType,
                            Name = b.Name,
                            Number = b.Number,
                            BudgetPostPrice = b.Amount
                        }).ToArray();

                        // A single addition yields just its Fullname; several are joined with ",
                        // ", each followed by its amount in parentheses formatted with n2.
                        return additions.Length == 1 ? additions[0].Fullname : string.Join(", ", additions.Select(w => $"{w.Fullname} ({w.BudgetPostPrice:n2})"));
                    });

                foreach(var item in items) 
                {
                    // Invoices with no entry in the lookup keep their Additions value unchanged.
                    if (dict.TryGetValue(item.Id, out var a))
                    {
                        item.Additions = a;
                    }
                }
            }


            return items;




        }
    }
}
