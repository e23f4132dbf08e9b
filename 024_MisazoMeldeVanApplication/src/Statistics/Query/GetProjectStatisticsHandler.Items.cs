/*
 * Supplies the project statistics handler with its raw data: the filtered projects, a per-project
 * query of budget and calculation sums, and a per-entry query of registered hours. The user,
 * status and master-project filters run in the database. The date range is applied in memory after
 * loading, because the date it compares is chosen by a delegate. ProjectCosts and GetAllVariations
 * return queries that are not yet executed, so the caller decides when they run. ProjectCost and
 * Variation are the shapes they project into.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public partial class GetProjectStatisticsHandler
{
    /// <summary>
    /// The projects the request selects (user, statuses, master project and its subprojects, and
    /// the date range on the chosen project date), with their own fields filled.
    /// </summary>
    private async Task<List<ProjectStatisticsItem>> GetProjectStatisticsItems(GetProjectStatistics request, CancellationToken cancel)
    {
        var query = db.Project.AsQueryable();
        // Each filter is added only when the request gives it; a null or empty status array means
        // any status.
        if (request.UserId is { } userId)
            query = query.Where(p => p.UserProject.Any(e => e.UserId == userId));
        if (request.ProjectStatuses is { Length: > 0 } statuses)
            query = query.Where(p => statuses.Contains(p.ProjectStatus));
        // Keeps the master project itself together with the projects linked to it as subprojects.
        if (request.MasterProjectId is { } masterId)
            query = query.Where(p => p.Id == masterId || p.LinkedProjectSubproject.Any(e => e.MasterProjectId == masterId));

        // Unknown filter types fall back to the creation date, and None yields null for every
        // project.
        Func<Domain.Entities.Project, DateTime?> date = request.FilterDateType switch
        {
            ProjectFilterDateType.ProjectStartDate => p => p.StartDate,
            ProjectFilterDateType.ProjectEndDate => p => p.EndDate,
            ProjectFilterDateType.OfferActualDate => p => p.OfferActualDate,
            ProjectFilterDateType.OfferDeadline => p => p.OfferDeadline,
            ProjectFilterDateType.LastOpenedDate => p => p.LastOpenedDate,
            ProjectFilterDateType.None => _ => null,
            _ => p => p.Created
        };

        // The whole filtered set is loaded before the date range applies. A null date compares
        // false against any bound. So with None, or with a project missing the chosen date, the
        // project passes only when both DateFrom and DateTo are null.
        return (await query.ToListAsync(cancel).ConfigureAwait(false))
            .Where(p => (request.DateFrom == null || request.DateFrom <= date(p)) && (request.DateTo == null || date(p) <= request.DateTo))
            .Select(p => new ProjectStatisticsItem
            {
                Id = p.Id, Name = p.Name, Number = p.Number, LeaderName = p.ProjectLeaderName, ProjectStatus = p.ProjectStatus,
                OfferNumber = p.OfferNumber, StartDate = p.StartDate, EndDate = p.EndDate, OfferActualDate = p.OfferActualDate,
                OfferDeadline = p.OfferDeadline, Created = p.Created, Notes = p.Notes, DepositPercent = p.DepositPercent,
                MaxDepositPercent = p.MaxDepositPercent, JsonProperties = p.JsonProperties, LastOpenedDate = p.LastOpenedDate
            })
            .ToList();
    }

    /// <summary>
    /// Budget figures per project. The contract is the budget without additions, optional and
    /// alternative posts; additions count when approved. Corrected figures scale each post by its
    /// prognosed quantity (factor 1 for a post without quantity). Calculated hours and costs come
    /// from the calculation lines of worker and machine resources; CorrA is the contract's corrected
    /// hours, CorrB the approved additions' hours.
    /// </summary>
    private IQueryable<ProjectCost> ProjectCosts(Guid[] projectIds)
    {
        // These base filters are composed into the projection below, where each sum becomes a
        // subquery correlated on the project id.
        var contract = db.Budget.Where(b => b.AdditionId == null && !b.IsOptional && !b.IsAlternative);
        var additions = db.Budget.Where(b => b.AdditionId != null && !b.IsOptional && b.Addition.AdditionStatus == AdditionStatus.Approved);
        // Calculation lines count for the contract and for approved additions alike; lines on
        // optional or alternative posts are skipped.
        var calcs = db.Calculation.Where(c => !c.Budget.IsOptional && !c.Budget.IsAlternative &&
                                              (c.Budget.AdditionId == null || c.Budget.Addition.AdditionStatus == AdditionStatus.Approved));
        var workers = calcs.Where(c => c.Resource.ResourceType == ResourceType.Worker);
        var machines = calcs.Where(c => c.Resource.ResourceType == ResourceType.Machine);

        // Only projects in projectIds are returned. In the corrected sums, a post with Quantity
        // 10, PrognosedQuantity 12 and PostCost 500 counts as 600, while a post with Quantity 0
        // keeps 500. CorrA scales contract hours, but CorrB sums approved-addition hours unscaled.
        // CorrectedCalcHoursCost scales worker and machine lines of both the contract and the
        // additions.
        return db.Project.Where(p => projectIds.Contains(p.Id)).Select(p => new ProjectCost
        {
            ProjectId = p.Id,
            PostCost = contract.Where(b => b.ProjectId == p.Id).Sum(b => b.PostCost),
            PostPrice = contract.Where(b => b.ProjectId == p.Id).Sum(b => b.PostPrice),
            MarkupAmount = contract.Where(b => b.ProjectId == p.Id).Sum(b => b.MarkupAmount),
            Risk1Amount = contract.Where(b => b.ProjectId == p.Id).Sum(b => b.PostCost * b.Risk1Percent / 100),
            Risk2Amount = contract.Where(b => b.ProjectId == p.Id).Sum(b => b.PostCost * b.Risk2Percent / 100),
            CorrectedPostCost = contract.Where(b => b.ProjectId == p.Id).Sum(b => b.Quantity > 0 ? b.PostCost * b.PrognosedQuantity / b.Quantity : b.PostCost),
            CorrectedPostPrice = contract.Where(b => b.ProjectId == p.Id).Sum(b => b.Quantity > 0 ? b.PostPrice * b.PrognosedQuantity / b.Quantity : b.PostPrice),
            AdditionsCost = additions.Where(b => b.ProjectId == p.Id).Sum(b => b.Quantity > 0 ? b.PostCost * b.PrognosedQuantity / b.Quantity : b.PostCost),
            AdditionsPrice = additions.Where(b => b.ProjectId == p.Id).Sum(b => b.Quantity > 0 ? b.PostPrice * b.PrognosedQuantity / b.Quantity : b.PostPrice),
            AdditionsOrigPrice = additions.Where(b => b.ProjectId == p.Id).Sum(b => b.PostPrice),
            CalcWorkerHours = workers.Where(c => c.Budget.ProjectId == p.Id && c.Budget.AdditionId == null).Sum(c => c.ResourceQuantity),
            CalcWorkerCost = workers.Where(c => c.Budget.ProjectId == p.Id && c.Budget.AdditionId == null).Sum(c => c.PostCost),
            CalcWorkerHoursCorrA = workers.Where(c => c.Budget.ProjectId == p.Id && c.Budget.AdditionId == null)
                .Sum(c => c.Budget.Quantity > 0 ? c.ResourceQuantity * c.Budget.PrognosedQuantity / c.Budget.Quantity : c.ResourceQuantity),
            CalcWorkerHoursCorrB = workers.Where(c => c.Budget.ProjectId == p.Id && c.Budget.AdditionId != null).Sum(c => c.ResourceQuantity),
            CalcMachineHours = machines.Where(c => c.Budget.ProjectId == p.Id && c.Budget.AdditionId == null).Sum(c => c.ResourceQuantity),
            CalcMachineCost = machines.Where(c => c.Budget.ProjectId == p.Id && c.Budget.AdditionId == null).Sum(c => c.PostCost),
            CalcMachineHoursCorrA = machines.Where(c => c.Budget.ProjectId == p.Id && c.Budget.AdditionId == null)
                .Sum(c => c.Budget.Quantity > 0 ? c.ResourceQuantity * c.Budget.PrognosedQuantity / c.Budget.Quantity : c.ResourceQuantity),
            CalcMachineHoursCorrB = machines.Where(c => c.Budget.ProjectId == p.Id && c.Budget.AdditionId != null).Sum(c => c.ResourceQuantity),
            CorrectedCalcHoursCost = calcs.Where(c => c.Budget.ProjectId == p.Id && (c.Resource.ResourceType == ResourceType.Worker || c.Resource.ResourceType == ResourceType.Machine))
                .Sum(c => c.Budget.Quantity > 0 ? c.PostCost * c.Budget.PrognosedQuantity / c.Budget.Quantity : c.PostCost)
        });
    }

    /// <summary>
    /// The projects' hours: one row per time entry, those on additions in the skipped statuses left
    /// out; ResId is the resource of the entry's machine, else of its worker.
    /// </summary>
    private IQueryable<Variation> GetAllVariations(Guid[] projectIds, AdditionStatus[] skipAdditionStatuses)
    {
        // Entries without an addition are always kept; entries on an addition are dropped when its
        // status is in skipAdditionStatuses. An entry with a machine counts as a machine entry
        // even if a worker is also set. Date is null for an entry without a work start.
        return db.Timework
            .Where(t => projectIds.Contains(t.ProjectId) && (t.AdditionId == null || !skipAdditionStatuses.Contains(t.Addition.AdditionStatus)))
            .Select(t => new Variation
            {
                ProjectId = t.ProjectId,
                IsMachine = t.MachineId != null,
                Quantity = t.Quantity,
                TotalCost = t.TotalCost,
                Date = t.WorktimeFrom,
                IsAddition = t.AdditionId != null,
                ResId = t.MachineId != null ? t.Machine.ResourceId : t.Worker.ResourceId
            });
    }

    /// <summary>
    /// Per-project sums filled only by the ProjectCosts projection; the properties are init-only,
    /// so they are fixed once projected.
    /// </summary>
    private class ProjectCost
    {
        public Guid ProjectId { get; init; }
        public decimal CalcMachineCost { get; init; }
        public decimal CalcMachineHours { get; init; }
        public decimal CalcMachineHoursCorrA { get; init; }
        public decimal CalcMachineHoursCorrB { get; init; }
        public decimal CalcWorkerCost { get; init; }
        public decimal CalcWorkerHours { get; init; }
        public decimal CalcWorkerHoursCorrA { get; init; }
        public decimal CalcWorkerHoursCorrB { get; init; }
        public decimal CorrectedPostCost { get; init; }
        public decimal CorrectedPostPrice { get; init; }
        public decimal PostCost { get; init; }
        public decimal Risk1Amount { get; init; }
        public decimal Risk2Amount { get; init; }
        public decimal MarkupAmount { get; init; }
        public decimal PostPrice { get; init; }
        public decimal CorrectedCalcHoursCost { get; init; }
        public decimal AdditionsCost { get; init; }
        public decimal AdditionsPrice { get; init; }
        public decimal AdditionsOrigPrice { get; init; }
    }

    /// <summary>
    /// One time entry in the shape GetAllVariations projects; ResId comes from the machine when one
    /// is set, otherwise from the worker.
    /// </summary>
    private class Variation
    {
        public Guid ProjectId { get; init; }
        public bool IsMachine { get; init; }
        public decimal Quantity { get; init; }
        public decimal TotalCost { get; init; }
        public DateTime? Date { get; init; }
        public bool IsAddition { get; init; }
        public Guid? ResId { get; init; }
    }
}
