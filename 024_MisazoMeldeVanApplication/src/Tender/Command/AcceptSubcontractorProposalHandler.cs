/*
 * Accepts a subcontractor's offer revision for a tender and carries the result into the project.
 * The revision is marked as the winner and given an order number, and the project's subcontractor
 * risk is set from the offers' post costs. Offered unit-cost lines are moved onto project
 * resources priced from the offer, and the budget's calculations are then repriced. Handle loads
 * the subcontractor with its tender, project and budget graph, then makes every change inside one
 * database transaction and writes it with a closing SaveChangesAsync. Of the private helpers here,
 * only GetOrCreateProjectResourceAsync saves on its own.
 */
using System.Linq.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.Tender.Command;

using Misazo.MeldeVan.Domain.Entities;

public partial class AcceptSubcontractorProposalHandler(IApplicationDbContext db, ICustomerList customerList, IRequestHandler<CancelSubcontractorProposal, bool> cancelHandler) : IRequestHandler<AcceptSubcontractorProposal>
{
    private IApplicationDbContext _db = db;
    private ICustomerList _customerList = customerList;
    private IRequestHandler<CancelSubcontractorProposal, bool> _cancelHandler = cancelHandler;

    /// <summary>
    /// The subcontractor and the revision must exist, since both are dereferenced without a check;
    /// the transaction is still open while the cancel handler and the resource helper save.
    /// </summary>
    public async Task Handle(AcceptSubcontractorProposal request, CancellationToken cancel)
    {
        var subcontractor = await GetSubcontractorAsync(request.SubcontractorId, request.OfferRevisionId).ConfigureAwait(false);
        var revision = await _db.OfferRevision.FirstOrDefaultAsync(p => p.Id == request.OfferRevisionId, cancel).ConfigureAwait(false);
        var project = subcontractor.Tender.Project;
        var tender = subcontractor.Tender;

        // Looked up in the in-memory customer list, so customer is null when the list has no entry
        // for the id; ShortName and ResourceName both accept a null customer.
        var customer = _customerList.BindingList.FirstOrDefault(p => p.Id == subcontractor.CustomerId);
        // Built over the loaded project before the transaction and reused below to reprice each
        // modified calculation.
        var calculator = new BudgetCalculator(project);
        await _db.ExecuteInTransactionAsync(async () =>
        {
            // A tender of posts first takes out its earlier calculations, as cancelling the proposal does, unless
            // the user keeps them. This runs before anything changes, since its save accepts every tracked row.
            var postTender = tender.TenderType == TenderType.Post;
            if (postTender && !request.KeepCalculation)
            {
                await _cancelHandler.Handle(new CancelSubcontractorProposal(tender.Id), cancel).ConfigureAwait(false);
            }

            // Update project revision
            revision.IsWinner = true;
            revision.AcceptedSubcontractorId = subcontractor.Id;
            // Null when the subcontractor has no contact person.
            revision.AcceptedBy = subcontractor.CustomerContactPerson?.FullName;
            // Local time with a clock part, while ProjectOrderDate below keeps only the date.
            revision.AcceptedDate = DateTime.Now;
            // A tender of posts keeps the subcontractor's order number when it has one and no new one is asked for.
            revision.OrderNr = postTender && !request.GenerateOrderNr && !string.IsNullOrEmpty(subcontractor.OrderNr) ? subcontractor.OrderNr : await GetNewSubcontractorOrderNrAsync();
            revision.ProjectOrderDate = DateTime.Today;
            revision.ProjectOrderExpiryDate = revision.CustomerTenderExpiryDate;

            // Update tender
            subcontractor.OrderNr = revision.OrderNr;

            // Update project risk handling
            project.SubcontractorRisk = await LossPercentAsync(revision.Id);
            // A zero percentage is stored as null, so a revision with no budget post costs or no
            // risk post costs leaves the project without a risk figure.
            if (project.SubcontractorRisk == 0)
            {
                project.SubcontractorRisk = null;
            }

            // Update project resources
            var resourceIds = await _db.Offer.Where(p => p.OfferRevisionId == revision.Id && p.UnitCost != 0 && p.TenderBudget.ResourceId.HasValue).Select(p => p.TenderBudget.ResourceId.Value).ToArrayAsync(cancel);

            // The same filter as resourceIds above, but with each offer's line and resource loaded
            // so the lines can be moved and priced.
            var resources = await GetUnitCostOffersAsync(revision.Id);
            // The loops below visit every offered line once per budget and per resource group;
            // this set makes each line move to a project resource only once.
            var movedTenderBudgets = new HashSet<TenderBudget>();
            // A budget with no calculations has no resource groups, so its inner loops never run
            // and both provisions are written as zero.
            foreach (var budget in project.Budget)
            {
                decimal riskProvision = 0;
                decimal investigationProvision = 0;
                foreach (var resourceGroup in budget.Calculation.Select(p => p.Resource.ResourceGroup).Distinct())
                {
                    foreach (var tenderBudget in resources.Select(p => p.TenderBudget))
                    {
                        if (movedTenderBudgets.Contains(tenderBudget))
                        {
                            continue;
                        }
                        if (tenderBudget.ResourceId.HasValue && resourceIds.Contains(tenderBudget.ResourceId.Value))
                        {
                            // Get new priceUnitName and create new resource within project
                            var offer = resources.First(p => p.TenderBudgetId == tenderBudget.Id);
                            // May save inside the transaction; a reused project resource has its
                            // costs overwritten by this offer.
                            var newProjectResource = await GetOrCreateProjectResourceAsync(tenderBudget.Resource, project.Id).ConfigureAwait(false);
                            newProjectResource.UnitCost = offer.UnitCost;
                            newProjectResource.GenCost = offer.UnitGenCost;
                            newProjectResource.FreightRate = tenderBudget.Resource.FreightRate;
                            newProjectResource.RelRisk = offer.SubcontractorLoss;

                            // Update tenderBudget with new projectResource
                            tenderBudget.Resource = newProjectResource;
                            // The line now points at the project resource rather than the resource
                            // it had, and is tied to this subcontractor and revision.
                            tenderBudget.ResourceId = newProjectResource.Id;
                            tenderBudget.SubcontractorId = subcontractor.Id;
                            tenderBudget.OfferRevisionId = revision.Id;
                            movedTenderBudgets.Add(tenderBudget);
                        }
                        else
                        {
                            // This subcontractor's lines on the current budget are set unused, so
                            // the check below deletes them.
                            if (tenderBudget.SubcontractorId == subcontractor.Id && tenderBudget.BudgetId == budget.Id)
                            {
                                tenderBudget.IsUsed = false;
                            }

                            // An unused line of the current resource group is deleted; when its
                            // offer belongs to this revision, its provision costs are summed first
                            // and its resource is deleted with it.
                            if (tenderBudget.Resource.ResourceGroupId == resourceGroup.Id && !tenderBudget.IsUsed)
                            {
                                if (tenderBudget.OfferRevisionId == revision.Id)
                                {
                                    var offer = resources.First(p => p.TenderBudgetId == tenderBudget.Id);

                                    investigationProvision += offer.InvestigationProvisionCost;
                                    riskProvision += offer.InvestigationProvisionCost;

                                    // Mark tenderBudget resource for deletion
                                    tenderBudget.Resource.MarkAsDeleted();
                                    _db.Track(tenderBudget.Resource);
                                }

                                tenderBudget.MarkAsDeleted();
                                _db.Track(tenderBudget);
                            }
                        }
                    }
                }

                // Each budget's provisions are replaced, not added to, by the sums gathered for
                // it.
                budget.InvestigationProvision = investigationProvision;
                budget.RiskProvision = riskProvision;
            }

            // A tender of posts puts the offered posts' costs into the budget
            await AddPostCalculationsAsync(request, subcontractor, customer, calculator, cancel).ConfigureAwait(false);

            // Recalculate Calculations
            var resourceIdTenderIds = await _db.TenderCalculationRelation
                .Where(p => p.TenderId == tender.Id)
                .Select(p => p.Calculation.ResourceId)
                .ToListAsync(cancel);

            // A deferred query over the in-memory budgets; it is enumerated here and again when
            // the calculations are tracked.
            var resourceWithCalculations = project.Budget.SelectMany(p => p.Calculation);
            foreach (var calc in resourceWithCalculations)
            {
                // A calculation using an accepted line's project resource takes its offered cost and is
                // repriced, as a project resource cost change reprices it.
                var accepted = resources.FirstOrDefault(p => p.TenderBudget.ResourceId == calc.ResourceId)?.TenderBudget.Resource;
                // Repriced only when the cost actually differs, so an unchanged calculation is
                // left alone.
                if (accepted != null && calc.ResourceSelfCost != accepted.UnitCost)
                {
                    calc.ResourceSelfCost = accepted.UnitCost;
                    calculator.CalculationModified(calc, calc.Budget);
                }

                // A line without a resource passes the material filter, since a null type is not
                // the material type.
                foreach (var tenderBudget in tender.TenderBudget.Where(p => p.BudgetId == calc.BudgetId && p.Resource?.ResourceType != ResourceConstants.TypeMaterial))
                {
                    calculator.CalculationModified(calc, calc.Budget);
                    var calcue = new List<Calculation>() { calc };

                    // For a used line, a calculation whose resource is linked to this tender gets
                    // its registered budget unit cost set to its current budget unit cost.
                    if (tenderBudget.IsUsed)
                    {
                        foreach (var calculation in calcue)
                        {
                            if (resourceIdTenderIds.Contains(calculation.ResourceId))
                            {
                                calculation.RegBudgetUnitCost = calculation.BudgetUnitCost;
                            }
                        }
                    }
                }
            }

            // The acceptance is written with everything it changed.
            _db.Track(revision);
            _db.Track(subcontractor);
            _db.Track(project);
            _db.Track(resources.Select(p => p.TenderBudget));
            _db.Track(resources.Select(p => p.TenderBudget.Resource));
            _db.Track(project.Budget);
            _db.Track(resourceWithCalculations);
            // One save for the whole acceptance; any exception inside the delegate leaves the
            // transaction to ExecuteInTransactionAsync.
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);
    }

    /// <summary>
    /// The offers are filtered to the given revision inside the include, and AsSplitQuery loads
    /// each included collection with its own query instead of one wide join. Returns null when no
    /// subcontractor has the id.
    /// </summary>
    private Task<Subcontractor> GetSubcontractorAsync(Guid subcontractorId, Guid revisionId)
    {
        // The project's budget with its calculations' resources and groups, and the tender's lines with
        // their resources, budgets, descriptions and offers of this revision: all that the acceptance reads.
        return _db.Subcontractor.Where(c => c.Id == subcontractorId)
            .Include(e => e.CustomerContactPerson)
            .Include(e => e.Tender.Project.Budget).ThenInclude(e => e.Calculation).ThenInclude(e => e.Resource.ResourceGroup)
            .Include(e => e.Tender.TenderBudget).ThenInclude(e => e.Resource)
            .Include(e => e.Tender.TenderBudget).ThenInclude(e => e.Budget)
            .Include(e => e.Tender.TenderBudget).ThenInclude(e => e.DescriptionText)
            .Include(e => e.Tender.TenderBudget).ThenInclude(e => e.Offer.Where(o => o.OfferRevisionId == revisionId))
            .AsSplitQuery()
            .FirstOrDefaultAsync();
    }

    /// <summary>
    /// Only offers with a nonzero unit cost on a line that has a resource; the line and its
    /// resource come loaded.
    /// </summary>
    private Task<List<Offer>> GetUnitCostOffersAsync(Guid revisionId)
    {
        return _db.Offer.Where(c => c.OfferRevisionId == revisionId && c.UnitCost != 0 && c.TenderBudget.ResourceId.HasValue).Include(e => e.TenderBudget.Resource).ToListAsync();
    }

    /// <summary>
    /// Post costs of the revision's budget lines against those of its risk lines, as a percentage.
    /// Example: budget lines summing to 2000 and risk lines to 150 give 150 / 2000 * 100 = 7.5. A
    /// zero budget sum returns 0 rather than dividing by zero, and a line with both a budget and a
    /// risk counts in both sums.
    /// </summary>
    private async Task<decimal> LossPercentAsync(Guid revisionId)
    {
        var budgetPostCostSum = await _db.Offer.Where(c => c.TenderBudget.BudgetId.HasValue && c.OfferRevisionId == revisionId).SumAsync(c => c.PostCost).ConfigureAwait(false);
        if (budgetPostCostSum != 0)
        {
            var riskPostCostSum = await _db.Offer.Where(c => c.TenderBudget.RiskId.HasValue && c.OfferRevisionId == revisionId).SumAsync(c => c.PostCost).ConfigureAwait(false);
            return riskPostCostSum / budgetPostCostSum * 100.0m;
        }

        return 0;
    }

    private async Task<Resource> GetOrCreateProjectResourceAsync(Resource resource, Guid projectId)
    {
        // The line's resource when it already belongs to the project, else the project resource made
        // from it (its ParentId); at most one is expected, and a match is reused with its costs
        // overwritten by the offer.
        var match = await _db.Resource.FirstOrDefaultAsync(p => (p.Id == resource.Id || p.ParentId == resource.Id) && p.ProjectId == projectId).ConfigureAwait(false);
        // A resource of the project already matching the line's resource or made from it is reused
        // as it is.
        if (match != null)
        {
            return match;
        }

        var projectResource = CreateProjectResource(resource, projectId);
        _db.Track(projectResource);
        // The new resource is saved at once inside the transaction, so a later lookup for the same
        // catalog resource in this project finds it and reuses it instead of creating a duplicate.
        // The save accepts every tracked row, so the acceptance's changes so far are detected first
        // and saved with it.
        _db.DetectChanges();
        await _db.SaveChangesAsync().ConfigureAwait(false);
        return projectResource;
    }

    /// <summary>
    /// The copy gets a new time-ordered version 7 id, is marked as added, belongs to the project
    /// and keeps the source resource as ParentId, which is what GetOrCreateProjectResourceAsync
    /// matches later.
    /// </summary>
    private static Resource CreateProjectResource(Resource resource, Guid projectId)
    {
        var projectResource = resource.Clone();
        projectResource.Id = Guid.CreateVersion7();
        projectResource.MarkAsAdded();
        projectResource.ProjectId = projectId;
        projectResource.ParentId = resource.Id;
        return projectResource;
    }

    /// <summary>
    /// Reads every non-empty order number of every subcontractor into memory, since the integer
    /// parse cannot run in the query. Text that is not a number counts as 0.
    /// </summary>
    private async Task<string> GetNewSubcontractorOrderNrAsync()
    {
        var orderNrs =
            (await _db.Subcontractor.Where(p => !string.IsNullOrEmpty(p.OrderNr)).Select(p => p.OrderNr).ToListAsync().ConfigureAwait(false))
            .Select(p => new { OrderNr = p, OrderNrInt = int.TryParse(p, out var i) ? i : 0 }
            ).OrderByDescending(p => p.OrderNrInt).ToList();

        // The highest number plus one, zero-padded to that number's own length. Example: "0042"
        // and "7" give 42 from "0042", so the result is 43 formatted D4, "0043". With no order
        // numbers at all the result is "1".
        return orderNrs.Count <= 0 ? "1" : (orderNrs.First().OrderNrInt + 1).ToString("D" + orderNrs.First().OrderNr.Length);
    }

    /// <summary>
    /// Joins the first five characters of the customer name and of the description with a space,
    /// dropping empty parts. Example: "Alpha Build" and "Roofing" give "Alpha Roofi"; a null
    /// customer gives just "Roofi".
    /// </summary>
    private static string ShortName(Customer customer, string descriptionPlain)
    {
        string[] parts = [customer != null ? Left(customer.Name, 5) : string.Empty, Left(descriptionPlain, 5)];
        return string.Join(" ", parts.Where(c => !string.IsNullOrEmpty(c)));
    }

    /// <summary>
    /// Customer name, the word "leverer" and the post number joined by spaces, with empty parts
    /// dropped. Example: "Alpha Build" and "12" give "Alpha Build leverer 12".
    /// </summary>
    private static string ResourceName(Customer customer, string tenderBudgetPostNr)
    {
        string[] parts = [customer != null ? customer.Name : "", "leverer", tenderBudgetPostNr];
        return string.Join(" ", parts.Where(c => !string.IsNullOrEmpty(c)));
    }

    /// <summary>
    /// Empty for a null or empty string or a count below 1; otherwise at most count characters, so
    /// a shorter string comes back whole.
    /// </summary>
    private static string Left(string str, int count) =>
        string.IsNullOrEmpty(str) || count < 1 ? string.Empty : str.Substring(0, Math.Min(count, str.Length));
}
