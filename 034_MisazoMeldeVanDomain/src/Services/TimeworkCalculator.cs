/*
 * Derives work times, hours, unit and total salary and cost for a timework entry, and keeps one
 * child entry per fee code under it. Calculate checks IsAdded and picks a path. A new entry fills
 * in its end time, quantity, printed copies, cost and totals, then creates its children. An edited
 * entry reacts to each modified field; a change of worker, machine or fee code rebuilds the
 * children, and any other edit copies the changed fields to each child and recalculates it.
 * Children are handled with null fee codes, so they do not get children of their own.
 */
using System;
using System.Linq;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Domain.Services;

public class TimeworkCalculator
{
    public void Calculate(Timework timework, FeeCode[] feeCodes)
    {
        if (timework.IsAdded())
            TimeworkAdded(timework, feeCodes);
        else
            TimeworkModified(timework, feeCodes);
    }

    private void TimeworkAdded(Timework timework, FeeCode[] feeCodes)
    {
        // The end time is moved onto the start date before the quantity is derived from the two
        // times.
        CalculateWorktimeTo(timework);
        // A positive quantity passed in is kept, and only zero or negative values are replaced by
        // the time span.
        if (timework.Quantity <= 0) CalculateQuantity(timework);

        // The printed copies start out equal to the calculated values, and later edits update each
        // one only when its own field changes.
        timework.WorktimeFromPrinted = timework.WorktimeFrom;
        timework.WorktimeToPrinted = timework.WorktimeTo;
        timework.QuantityPrinted = timework.Quantity;

        CalculateCost(timework);
        CalculateTotals(timework);
        CreateChildren(timework, feeCodes);
    }

    private void TimeworkModified(Timework timework, FeeCode[] feeCodes)
    {
        if (timework.IsModified(c => c.WorktimeFrom))
        {
            timework.WorktimeFromPrinted = timework.WorktimeFrom;
            CalculateWorktimeTo(timework);
            // A quantity edited in the same change is kept rather than overwritten from the times.
            if (!timework.IsModified(c => c.Quantity)) CalculateQuantity(timework);
        }

        if (timework.IsModified(c => c.WorktimeTo))
        {
            timework.WorktimeToPrinted = timework.WorktimeTo;
            if (!timework.IsModified(c => c.Quantity)) CalculateQuantity(timework);
        }

        if (timework.IsModified(c => c.Quantity)) timework.QuantityPrinted = timework.Quantity;

        if (timework.IsModified(p => p.WorkerId, p => p.MachineId, p => p.FeeCodeId))
        {
            CalculateCost(timework);
            // A change of worker, machine or fee code discards all fee children and rebuilds them
            // from the fee codes.
            timework.InverseParent.ForEach(p => { p.IsDeleted = true; });
            CreateChildren(timework, feeCodes);
        }
        else
        {
            CalculateChildren(timework);
        }

        CalculateTotals(timework);
    }

    private void CalculateWorktimeTo(Timework timework)
    {
        if (!timework.WorktimeFrom.HasValue || !timework.WorktimeTo.HasValue) return;

        var from = timework.WorktimeFrom.Value;
        var to = timework.WorktimeTo.Value;
        // The time of day comes from WorktimeTo and the date from WorktimeFrom; for example, an
        // end at 16:00 on any date becomes 16:00 on the start date.
        timework.WorktimeTo = new DateTime(from.Year, from.Month, from.Day, to.Hour, to.Minute, to.Second);
    }

    private void CalculateQuantity(Timework timework)
    {
        // When the start is after the end, Quantity is left unchanged. From 07:30 to 16:15 the
        // span is 8 h 45 min, giving (8 * 60 + 45) / 60 = 8.75. Whole days and seconds are not
        // counted.
        if (timework is { WorktimeFrom: not null, WorktimeTo: not null } &&
            timework.WorktimeFrom <= timework.WorktimeTo)
        {
            var worktime = timework.WorktimeTo.Value.Subtract(timework.WorktimeFrom.Value);
            timework.Quantity = (worktime.Hours * 60 + worktime.Minutes) / 60.0m;
        }
    }

    private void CalculateCost(Timework timework)
    {
        // A worker takes precedence over a machine; with neither set, the unit values keep
        // whatever they held.
        if (timework.Worker is not null)
        {
            if (timework.FeeCode.Percent != 0)
            {
                // For a worker UnitSalary of 40 and a fee Percent of 150, UnitSalary is 60. With
                // AddSocialCost the worker UnitCost of 55 is scaled the same way, giving 82.5.
                timework.UnitSalary = timework.Worker.UnitSalary * timework.FeeCode.Percent / 100;
                timework.UnitCost = timework.FeeCode.AddSocialCost
                    ? timework.Worker.UnitCost * timework.FeeCode.Percent / 100
                    : timework.UnitSalary;
            }
            else if (timework.FeeCode.FixedCost != 0)
            {
                timework.UnitSalary = timework.FeeCode.FixedCost;
                // A fixed cost is scaled by the worker's cost-to-salary ratio. For example, 55 /
                // 40 * 20 = 27.5, and it is 0 when the worker's salary is 0.
                timework.UnitCost = timework.FeeCode.AddSocialCost
                    ? timework.Worker.UnitSalary != 0
                        ? timework.Worker.UnitCost / timework.Worker.UnitSalary * timework.FeeCode.FixedCost
                        : 0
                    : timework.FeeCode.FixedCost;
            }
            else
            {
                timework.UnitSalary = 0;
                timework.UnitCost = 0;
            }
        }
        else if (timework.Machine is not null)
        {
            // A machine entry carries cost only, never salary.
            timework.UnitSalary = 0;

            if (timework.FeeCode.Percent != 0)
                timework.UnitCost = timework.Machine.UnitCost * timework.FeeCode.Percent / 100;
            else if (timework.FeeCode.FixedCost != 0)
                timework.UnitCost = timework.FeeCode.FixedCost;
            else
                timework.UnitCost = 0;
        }
    }

    private void CalculateTotals(Timework timework)
    {
        // Totals are the quantity in hours times the unit rates, so they must come after both the
        // quantity and the cost are settled.
        timework.TotalSalary = timework.Quantity * timework.UnitSalary;
        timework.TotalCost = timework.Quantity * timework.UnitCost;
    }

    private void CalculateChildren(Timework timework)
    {
        foreach (var child in timework.InverseParent)
        {
            if (timework.IsModified(c => c.Quantity)) child.Quantity = timework.Quantity;
            if (timework.IsModified(c => c.WorktimeFrom)) child.WorktimeFrom = timework.WorktimeFrom;
            if (timework.IsModified(c => c.WorktimeTo)) child.WorktimeTo = timework.WorktimeTo;
            if (timework.IsModified(c => c.ProjectId)) child.ProjectId = timework.ProjectId;
            if (timework.IsModified(c => c.CostGroupId)) child.CostGroupId = timework.CostGroupId;
            if (timework.IsModified(c => c.AdditionId)) child.AdditionId = timework.AdditionId;
            // Null fee codes mean children never create further children.
            TimeworkModified(child, null);
        }
    }

    private void CreateChildren(Timework timework, FeeCode[] feeCodes)
    {
        // Only top-level entries whose fee code adds fees get children, one per fee code, priced
        // with the parent's worker.
        if (timework.ParentId is null && timework.FeeCode.AddFees && feeCodes is not null)
            foreach (var feeCode in feeCodes)
            {
                // Each child copies the parent's project, times, quantity and printed values. It
                // keeps the parent's worker but takes its own fee code, and gets a new version 7
                // Guid.
                var child = new Timework
                {
                    Id = Guid.CreateVersion7(),
                    ParentId = timework.Id,
                    ProjectId = timework.ProjectId,
                    WorktimeFrom = timework.WorktimeFrom,
                    WorktimeTo = timework.WorktimeTo,
                    Quantity = timework.Quantity,
                    CostGroupId = timework.CostGroupId,
                    AdditionId = timework.AdditionId,

                    WorktimeFromPrinted = timework.WorktimeFromPrinted,
                    WorktimeToPrinted = timework.WorktimeToPrinted,
                    QuantityPrinted = timework.QuantityPrinted,

                    WorkerId = timework.WorkerId,
                    Worker = timework.Worker,
                    FeeCodeId = feeCode.Id,
                    FeeCode = feeCode
                };

                timework.InverseParent.Add(child);
                // The child's cost and totals are then computed from its own fee code.
                TimeworkAdded(child, null);
            }
    }
}
