/*
 * Builds the statistics rows for one project's resource view: a single list that mixes customer
 * rows, keyed by customer and tender, with resource group rows. Handle loads two sets of figures.
 * One is the planned resource summaries, taken from offers matched to specification positions. The
 * other is the real cost booked on post control tasks. Handle attaches each customer's and each
 * group's summaries to the matching cost rows as CalculatedCosts, creating rows where only
 * summaries exist. It then adds offered cost from each subcontractor's newest offer revision and
 * finally fills in tender labels.
 */
using FastMember;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Every row created here fills only the key fields of its ShowMode: CustomerId and TenderId for
/// Customer rows, ResourceGroupId for ResourceGroup rows.
/// </summary>
public class GetResourceGroupStatisticsHandler : StatisticsBase, IRequestHandler<GetResourceGroupStatistics, List<StatResource>>
{
    /// <summary>
    /// Supplies the customers whose rows get a Name and CalculatedCosts in Handle; only its
    /// BindingList is read.
    /// </summary>
    private ICustomerList cva;
    /// <summary>
    /// The context goes to StatisticsBase, whose Db member every query in this class uses.
    /// </summary>
    public GetResourceGroupStatisticsHandler(Abstractions.Data.IApplicationDbContext db,
                                             ICustomerList customerList) : base(db) { cva = customerList; }

    /// <summary>
    /// Order matters: the customer and group passes attach summaries to the real-cost rows, offered
    /// cost is merged next, and tender labels come last so that rows added by every earlier pass
    /// receive them.
    /// </summary>
    public async Task<List<StatResource>> Handle(GetResourceGroupStatistics request, CancellationToken cancel)
    {
        // Planned figures per resource, post and tender, read by CustomerId in the customer pass
        // and by ResourceGroupId in the group pass.
        var resSummary = await GetResourceSummaryAsync(request.ProjectId).ConfigureAwait(false);
        // Groups are sorted in memory after loading, so new group rows are appended in NativeName
        // order.
        var resGroups = (await Db.ResourceGroup.Where(p => !p.IsFromPriceRequest).ToListAsync(cancel).ConfigureAwait(false))
                            .OrderBy(p => p.NativeName).ToList();
        // Real-cost rows; this list is the result and every later step extends or mutates it.
        var resStat = await GetResourceStatsAsync(request.ProjectId).ConfigureAwait(false);
        // Maps tender Id to its NrAndName label for the final labelling step.
        var tenders = (await Db.Tender.Where(p => p.ProjectId == request.ProjectId).ToListAsync(cancel).ConfigureAwait(false))
                            .ToDictionary(p => p.Id, p => p.NrAndName);

        // Customers missing from BindingList leave their rows without a Name and CalculatedCosts.
        foreach (var i in cva.BindingList) // for each customer...
        {
            var rs = resSummary.FindAll(p => p.CustomerId == i.Id);
            var stcop = resStat.FindAll(p => p.CustomerId == i.Id);
            // Each existing row of the customer gets only the summaries of its own tender, so a
            // customer on two tenders has two rows with disjoint CalculatedCosts.
            stcop.ForEach(p =>
            {
                p.Name = i.Name; // set customer name
                p.CalculatedCosts = rs.FindAll(q => q.TenderId == p.TenderId); }); // set resource info
            // stcop was taken before this loop and the tenders are made distinct, so each tender
            // with planned data but no real cost gets exactly one new row.
            foreach (var p in rs.Select(p => p.TenderId).Distinct().ToArray()) // for each tender without stats...
                if (stcop.All(q => q.TenderId != p)) resStat.Add(new ()
                    { CustomerId = i.Id, TenderId = p, Name = i.Name, ShowMode = StatisticShowMode.Customer,
                      CalculatedCosts = rs.FindAll(q => q.TenderId == p) }); // add new row -> customerId, tenderId, resourceInfo
        }

        foreach (var i in resGroups) // for each resGroups...
        {
            // Only group-mode rows have ResourceGroupId set, so this finds the group row and never
            // a customer row.
            var stg = resStat.FirstOrDefault(p => p.ResourceGroupId == i.Id);
            var reg = resSummary.FindAll(p => p.ResourceGroupId == i.Id);
            // A group with neither real cost nor summaries gets no row; a group with summaries
            // only gets a new row here.
            if (stg is null && reg.Count > 0) resStat.Add(stg = new() { ResourceGroupId = i.Id, ShowMode = StatisticShowMode.ResourceGroup });
            // An existing group row receives the group's summaries even when that list is empty.
            if (stg is not null) { stg.Name = i.NativeName; stg.CalculatedCosts = reg; }
        }

        // For each subcontractor in the project that has a customer, keeps the Id of its most
        // recently created offer revision; of two revisions only the later one counts. The next
        // query sums the PostCost of those revisions' offers per customer, customer name and
        // tender, leaving out optional budgets.
        var orIds = await Db.OfferRevision.Where(p => p.Subcontractor.Tender.ProjectId == request.ProjectId &&
                                                        p.Subcontractor.CustomerId.HasValue)
                            .GroupBy(p => p.SubcontractorId).Select(p => p.OrderByDescending(w => w.Created).First().Id)
                            .ToListAsync(cancel).ConfigureAwait(false);

        (await Db.Offer.Where(p => orIds.Contains(p.OfferRevisionId) && !p.TenderBudget.Budget.IsOptional)
                        .GroupBy(p => new { p.Subcontractor.CustomerId,
                                            p.Subcontractor.Customer!.Name,
                                            p.Subcontractor.TenderId })
                        .Select(p => new { PostCost = p.Sum(q => q.PostCost), p.Key.CustomerId, p.Key.Name, p.Key.TenderId })
                        .ToListAsync(cancel).ConfigureAwait(false)).ForEach(p => {

                // Every existing row for this customer and tender receives the whole sum; when
                // there is none, a customer row is added that carries only offered cost and leaves
                // CalculatedCosts unset.
                var ss = resStat.FindAll(q => q.CustomerId == p.CustomerId && q.TenderId == p.TenderId);

                if (ss.Count > 0) ss.ForEach(q => q.OfferedCost += p.PostCost );
                else resStat.Add(new () { CustomerId = p.CustomerId,
                                          TenderId = p.TenderId,
                                          Name = p.Name,
                                          ShowMode = StatisticShowMode.Customer,
                                          OfferedCost = p.PostCost }); });

        // Rows without a tender, or whose tender is not in this project's dictionary, keep Tender
        // as it is.
        resStat.ForEach(p => { if (p.TenderId is not null) if (tenders.TryGetValue((Guid)p.TenderId, out var s)) p.Tender = s; });

        return resStat;
    }

    /// <summary>
    /// Sums the Amount of the project's post control tasks that have a customer into customer rows,
    /// per tender and customer, and into group rows, per resource group; rows whose sum is zero are
    /// dropped before merging.
    /// </summary>
    private async Task<List<StatResource>> GetResourceStatsAsync(Guid projectId)
    {
        // Task amounts per resource group, counting only tasks that have both a customer and a
        // tender.
        var hoursSum = await Db.PostControlTask
                                .Where(p =>
                                    p.CustomerId != null &&
                                    p.TenderId != null &&
                                    p.PostControl.Post.Budget.Tender.ProjectId == projectId)
                                .GroupBy(p => p.ResourceGroupId)
                                .Select(p => new { ResourceGroupId = p.Key, HoursCost = p.Sum(w => w.Amount) })
                                .ToListAsync(cancellationToken: default)
                                .ConfigureAwait(false);

        // The same tasks, now including those without a tender, split by tender, customer and
        // group.
        var rows = await Db.PostControlTask
                                .Where(p =>
                                    p.CustomerId != null &&
                                    p.PostControl.Post.Budget.Tender.ProjectId == projectId)
                                .GroupBy(p => new
                                {
                                    p.TenderId,
                                    p.CustomerId,
                                    p.ResourceGroupId
                                })
                                .Select(p => new { p.Key.TenderId, p.Key.CustomerId, p.Key.ResourceGroupId, Amount = p.Sum(w => w.Amount) })
                                .ToListAsync(cancellationToken: default)
                                .ConfigureAwait(false);

        // Tendered hours per resource group, with zero sums dropped. This row shares its key
        // with the group rows below and is merged with them.
        var resHoursCost = hoursSum.Where(p => p.HoursCost != 0).Select(p => new StatResource
                        {
                            ShowMode = StatisticShowMode.ResourceGroup,
                            ResourceGroupId = p.ResourceGroupId,
                            RealCost = p.HoursCost
                        }).ToList();

        // A row with a tender becomes a customer row and loses its group; a row without one
        // becomes a group row and loses its customer. Grouping on the full key then merges them:
        // group G with 5 untendered and 3 tendered amount yields one group row of 8, and customer
        // C on tender T with 2 in one group and 4 in another yields one customer row of 6.
        var resStat = rows.Where(p => p.Amount != 0).Select(p => new StatResource
                    {
                        CustomerId = p.TenderId is null ? null : p.CustomerId,
                        TenderId = p.TenderId,
                        ResourceGroupId = p.TenderId is null ? p.ResourceGroupId : null,
                        RealCost = p.Amount,
                        ShowMode = p.TenderId is not null ? StatisticShowMode.Customer : StatisticShowMode.ResourceGroup
                    })
                    .Concat(resHoursCost)
                    .GroupBy(p => new
                    {
                        p.ResourceGroupId,
                        p.ShowMode,
                        p.TenderId,
                        p.CustomerId
                    })
                    .Select(p => new StatResource
                    {
                        ResourceGroupId = p.Key.ResourceGroupId,
                        ShowMode = p.Key.ShowMode,
                        TenderId = p.Key.TenderId,
                        CustomerId = p.Key.CustomerId,
                        RealCost = p.Sum(w => w.RealCost)
                    }).ToList();

        return resStat;
    }

    /// <summary>
    /// Loads each offer on a project tender whose requested quantity is nonzero and matches it to
    /// the position with the same post number in its tender's specification revision. It then rolls
    /// the result up per resource, customer, group, tender, post and addition into ResourceSummary
    /// rows with cost, quantity, correction and income figures.
    /// </summary>
    private async Task<List<ResourceSummary>> GetResourceSummaryAsync(Guid projectId)
    {
        // The inner join drops offers with no matching specification position; the position
        // supplies group, customer (its contractor), unit, addition and description. After
        // ToListAsync the GroupJoin runs in memory, pairing the non-summary resource offers by
        // OfferId. Offers with no resource rows get unit cost 0 from the empty sum, and offers
        // without an addition get the default AdditionStatus.
        var rows = (await Db.Offer
        .Where(p => p.TenderBudget.RequestedQuantity != 0 && (p.TenderBudget.TenderId != null))

        .Select(p => new
        {
            p.Id,
            p.OfferRevisionId,
            p.TenderBudget.Tender.ProjectId,
            p.TenderBudget.TenderId,
            p.TenderBudget.Tender.NrAndName,
            p.TenderBudget.Tender.TenderSpecification!.SpecificationRevisionId,
            ResourceId = p.TenderBudget.ResourceId ?? Guid.Empty,
            BudgetId = p.TenderBudget.BudgetId ?? Guid.Empty,
            ResourceName = p.TenderBudget.Resource.Name,
            p.TenderBudget.PostNr,
            CalculatedQuantity = p.TenderBudget.Budget.PrognosedQuantity,
            Quantity = p.TenderBudget.RequestedQuantity,
            p.TenderBudget.Resource.ResourceType,
            p.PostCost,
            p.TenderBudget.Budget.PostPrice,
            PostUnitPrice = p.TenderBudget.Budget.UnitPrice,
        })
        .Where(p => p.ProjectId == projectId && p.SpecificationRevisionId != null)
        .Join(Db.SpecificationRevisionPosition, p => new { SpRevId = (Guid)p.SpecificationRevisionId!, p.PostNr },
            p => new { SpRevId = p.SpecificationRevisionId, p.PostNr }, (a, b) => new { a, b })

        .Select(p => new

        {
            p.a.Id,
            p.a.TenderId,
            p.b.ResourceGroupId,
            CustomerId = (Guid?)p.b.Contractor!.Id,
            p.a.ResourceId,
            p.a.NrAndName,
            ResourceName = p.a.ResourceName ?? string.Empty,
            p.a.ResourceType,
            ResourceUnit = p.b.Resource!.UnitName ?? string.Empty,
            p.a.BudgetId,
            p.a.OfferRevisionId,
            p.a.PostNr,
            p.a.Quantity,
            p.b.AdditionId,
            AdditionStatus = (AdditionStatus?)p.b.Addition!.AdditionStatus,
            PostDescription = p.b.Description ?? string.Empty,
            p.a.CalculatedQuantity,
            p.a.PostCost,
            p.a.PostPrice,
            p.a.PostUnitPrice
        })
        .Select(p =>
            new
            {
                p.Id,
                p.OfferRevisionId,
                p.TenderId,
                p.ResourceGroupId,
                p.CustomerId,
                p.ResourceId,
                p.NrAndName,
                p.ResourceName,
                p.ResourceType,
                p.ResourceUnit,
                p.BudgetId,
                p.PostNr,
                p.Quantity,
                p.PostDescription,
                p.CalculatedQuantity,
                p.AdditionId,
                p.AdditionStatus,
                p.PostCost,
                p.PostPrice,
                p.PostUnitPrice
            })
        .ToListAsync(cancellationToken: default).ConfigureAwait(false))
        .GroupJoin(Db.ResourceOffer.Where(p => !p.IsSummary), p => p.Id,
                                                                 p => p.OfferId, (p, q) => new { p, qva = SumFromOffer(q) })
        .Select(
            p =>
            new
            {
                p.p.ResourceId,
                p.p.TenderId,
                p.p.CustomerId,
                p.p.ResourceGroupId,
                p.p.ResourceType,
                p.p.ResourceName,
                UnitName = p.p.ResourceUnit,
                p.p.BudgetId,
                p.p.PostNr,
                p.p.Quantity,
                p.p.PostCost,
                p.p.PostPrice,
                p.p.PostUnitPrice,
                ResourceQuantity = p.p.Quantity,
                ResourceSelfCost = p.qva.UnitCost,
                p.p.AdditionId,
                AdditionStatus = p.p.AdditionStatus ?? default,
                PrognosedQuantity = p.p.CalculatedQuantity,
                DescriptionPlain = p.p.PostDescription
            })
        .ToList();

        // Additions with these statuses contribute no additions cost, calculated or corrected
        // quantity, or corrected cost.
        var skipAddSt = new[] { AdditionStatus.Ignored, AdditionStatus.Rejected };

        // Income is zeroed for this separate set of statuses.
        var skipAddSt2 = new[] {
                AdditionStatus.Canceled,
                AdditionStatus.Rejected
        };

        // Summed task quantity per TenderBudgetId across the project; it is read below by each
        // row's BudgetId, giving 0 when there is no entry.
        var ppdic = await Db.PostControlTask
                            .Where(p => p.TaskPostControl!.Post.Budget.Tender.ProjectId == projectId)
                            .GroupBy(p => p.TenderBudgetId)
                            .Select(p => new { p.Key, TaskQuantity = p.Sum(w => w.Quantity) })
                            .ToDictionaryAsync(p => p.Key, p => p.TaskQuantity)
                            .ConfigureAwait(false);

        // Take requested Quantity 100, PrognosedQuantity 120 and summed unit cost 10:
        // ResourceSelfTotalCost is 1000 and the factor is 1.2. That gives CorrectedQuantity 120,
        // CorrectedCost 1200 and CorrectionsCost 200, while a TaskQuantity of 25 gives
        // CompletedCost 250. A Quantity not above zero makes the factor 1 and CompletedCost 0,
        // avoiding division by zero. Name builds a Resource only to read its NativeName.
        var newlist = rows.GroupBy(p => new
            {
                p.ResourceId,
                p.CustomerId,
                p.ResourceGroupId,
                p.TenderId,
                p.ResourceName,
                p.ResourceType,
                Unit = p.UnitName ?? string.Empty,
                p.BudgetId,
                p.PostNr,
                p.Quantity,
                p.AdditionId,
                p.AdditionStatus,
                Description = p.DescriptionPlain ?? string.Empty,
                p.PrognosedQuantity,
                TaskQuantity = ppdic.GetValueOrDefault(p.BudgetId, 0)
            })
            .Select(p => new
            {
                p.Key,
                PostCost = p.Sum(q => q.PostCost),
                PostPrice = p.Sum(q => q.PostPrice),
                PostUnitPrice = p.Sum(q => q.PostUnitPrice),
                ResourceQuantity = p.Sum(q => q.ResourceQuantity),
                ResourceSelfTotalCost = p.Sum(q => q.ResourceSelfCost * q.ResourceQuantity),
                CorrectionFactor = p.Key.Quantity > 0 ? p.Key.PrognosedQuantity / p.Key.Quantity : 1
            })
            .Select(p => new ResourceSummary
            {
                Id = p.Key.ResourceId,
                Name = new Resource { Id = p.Key.ResourceId, Name = p.Key.ResourceName! }.NativeName,
                ResourceGroupId = p.Key.ResourceGroupId,
                TenderId = p.Key.TenderId,
                CustomerId = p.Key.CustomerId,
                ResourceType = p.Key.ResourceType,
                Unit = p.Key.Unit,
                BudgetId = p.Key.BudgetId,
                IsAddition = p.Key.AdditionId is not null,
                PostNr = p.Key.PostNr,
                Description = p.Key.Description,
                OriginalCost = p.Key.AdditionId is null ? p.PostCost : 0,
                OriginalPrice = p.Key.AdditionId is null ? p.PostPrice : 0,
                AdditionsCost = p.Key.AdditionId is not null && !skipAddSt.Contains(p.Key.AdditionStatus) ? p.PostCost : 0,
                CompletedCost = p.Key.Quantity > 0 ? p.Key.TaskQuantity / p.Key.Quantity * p.ResourceSelfTotalCost : 0,
                CalculatedQuantity = skipAddSt.Contains(p.Key.AdditionStatus) ? 0 : p.ResourceQuantity,
                CorrectedQuantity = skipAddSt.Contains(p.Key.AdditionStatus) ? 0 : p.CorrectionFactor * p.ResourceQuantity,
                CorrectionsCost = (p.CorrectionFactor - 1) * p.ResourceSelfTotalCost,
                CorrectedCost = skipAddSt.Contains(p.Key.AdditionStatus) ? 0 : p.CorrectionFactor * p.ResourceSelfTotalCost,
                Income = skipAddSt2.Contains(p.Key.AdditionStatus) ? 0 : p.PostUnitPrice * p.Key.PrognosedQuantity
            }).ToList();

        // IsAddition separates posts from additions: only non-additions carry OriginalCost and
        // OriginalPrice, and only additions carry AdditionsCost.
        return newlist;
    }

    /// <summary>
    /// The resource's unit cost summed over the offer's resource rows.
    /// </summary>
    private static ResourceOffer SumFromOffer(IEnumerable<ResourceOffer> offers) => new() { UnitCost = offers.Sum(p => p.UnitCost) };
}
