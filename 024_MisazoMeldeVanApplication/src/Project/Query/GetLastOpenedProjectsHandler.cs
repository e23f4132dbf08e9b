/*
 * Returns a user's recently opened projects, pinned ones first and then newest, and marks each
 * with warnings drawn from budgets, invoices and additions. Handle first loads the
 * ProjectRecentOpen rows together with their Project. Only when that list is not empty does it run
 * further queries keyed on the loaded project ids. It then sets IsMaster and OR-combines Warning
 * flags on the loaded entities in memory, so one record can carry several warnings.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using System.Linq.Expressions;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Project.Query;

using Misazo.MeldeVan.Domain.Entities;


public class GetLastOpenedProjectsHandler : IRequestHandler<GetLastOpenedProjects, List<ProjectRecentOpen>>
{
    private IApplicationDbContext Context;

    public GetLastOpenedProjectsHandler(IApplicationDbContext db)
    {
        Context = db;
    }

    public async Task<List<ProjectRecentOpen>> Handle(GetLastOpenedProjects request, CancellationToken cancel)
    {
        // Rows must belong to the requesting user, and their project must not be NotActive.
        Expression<Func<ProjectRecentOpen, bool>> predicate = PredicateBuilder.New<ProjectRecentOpen>()
            .And(c => c.UserId == request.UserId && c.Project.ProjectStatus != ProjectStatus.NotActive);

        // With CheckRight set, the user must also appear in the project's UserProject links, not
        // just have opened it.
        if (request.CheckRight)
        {
            predicate = predicate.And(p => p.Project.UserProject.Any(w => w.UserId == request.UserId));
        }

        // Take runs after the ordering, so pinned rows fill the limit first. Include is needed
        // because later steps read recent.Project.
        List<ProjectRecentOpen> result = await Context.ProjectRecentOpen
            .Where(predicate)
            .OrderByDescending(c => c.Pinned)
            .ThenByDescending(c => c.Date)
            .Take(request.Take)
            .Include(c => c.Project)
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        Guid[] projectIds = result
            .Select(p => p.ProjectId)
            .ToArray();

        // An empty result is returned as is, without the follow-up queries.
        if(projectIds.Length != 0)
        {
            // Reads every linked master id in the table, not only those of the loaded projects.
            List<Guid> masterKeys = await Context.LinkedProject
            .Select(p => p.MasterProjectId)
            .Distinct()
            .ToListAsync(cancel)
            .ConfigureAwait(false);

            // Projects with no budget rows passing IsNotOptAltExpAddExpr get no dictionary key, so
            // they skip the invoice-sum check.
            var prices = (await Context.Budget
            .Where(p => projectIds.Contains(p.ProjectId))
            .Where(Budget.IsNotOptAltExpAddExpr)
            .GroupBy(p => p.ProjectId)
            .Select(p => new
            {
                Key = p.Key,
                Price = p.Sum(w => w.PostPrice)
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false))
            .ToDictionary(p => p.Key, p => p.Price);

            // One row per project, calendar month and invoice type, holding the summed
            // PeriodAmount.
            var invoices = await Context.OutgoingInvoice
            .Where(p => projectIds.Contains(p.ProjectId))
            .GroupBy(p => new
            {
                p.ProjectId,
                Year = p.InvoiceDate.Year,
                Month = p.InvoiceDate.Month,
                p.OutgoingInvoiceType
            })
            .Select(p => new
            {
                ProjectId = p.Key.ProjectId,
                Amount = p.Sum(w => w.PeriodAmount),
                Month = p.Key.Month,
                Year = p.Key.Year,
                OutgoingInvoiceType = p.Key.OutgoingInvoiceType,
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

            result.ForEach(recent =>
            {
                recent.Project.IsMaster = masterKeys.Contains(recent.ProjectId);

                var projectInvoices = invoices.Where(i => i.ProjectId == recent.ProjectId).ToList();
                // A missing or zero contract amount skips the ratio, which also keeps the division
                // from dividing by zero.
                if (prices.TryGetValue(recent.ProjectId, out decimal contractAmount) && contractAmount != 0)
                {
                    // Example: a contract of 1000 with invoices summing to 1150 gives 115, which
                    // sets the flag.
                    if ((projectInvoices.Sum(i => i.Amount) / contractAmount) * 100 >= 115)
                    {
                        recent.Warning |= ProjectWarning.HighInvoiceSum;
                    }
                }

                // Workforce invoices are ignored, and each remaining month is keyed to its first
                // day.
                var invoicesByMonths = projectInvoices
                    .Where(i => i.OutgoingInvoiceType != OutgoingInvoiceType.Workforce)
                    .Select(p => new { Date = new DateTime(p.Year, p.Month, 1), p.Amount })
                    .GroupBy(p => p.Date)
                    .ToDictionary(p => p.Key, p => p.Sum(w => w.Amount));
                if(invoicesByMonths.Count > 0)
                {
                    bool hasContractType = projectInvoices.Any(i => i.OutgoingInvoiceType == OutgoingInvoiceType.Contractual);
                    DateTime start = invoicesByMonths.Min(p => p.Key);
                    DateTime end = invoicesByMonths.Max(p => p.Key);

                    // If any invoice is Contractual, the deadline is the last invoiced month, so
                    // only gaps inside the invoiced span count.
                    DateTime deadline = end;
                    if (!hasContractType)
                    {
                        // Otherwise, the deadline is the current month from the 25th onward and
                        // the previous month before that.
                        DateTime now = DateTime.Now;
                        deadline = new DateTime(now.Year, now.Month, 1);
                        if (now.Day < 25)
                        {
                            deadline = deadline.AddMonths(-1);
                        }

                        // Example: invoices in October and November, and today is March 10, giving
                        // a deadline of February 1. End moves to January, so the loop adds zero
                        // entries for December and January, both before the deadline, and the
                        // warning fires.
                        if (end < deadline)
                        {
                            end = deadline.AddMonths(-1);
                        }

                        deadline = end > deadline ? end : deadline;
                    }
                                     
                    // TryAdd leaves existing monthly sums untouched and fills only the missing
                    // months with zero.
                    for (DateTime date = start; date <= end; date = date.AddMonths(1))
                    {
                        invoicesByMonths.TryAdd(date, 0);
                    }

                    // A month whose real invoices sum to zero also counts as a gap here.
                    if(invoicesByMonths.Any(i => i.Value == 0 && i.Key < deadline))
                    {
                        recent.Warning |= ProjectWarning.SteppedInvoicing;
                    }
                }
            });

            // SourceCreated holds the answer deadline, but only for Received additions and null
            // for the rest. It is not the creation date.
            List<Addition> additions = await Context.Addition
            .Where(p => projectIds.Contains(p.ProjectId))
            .Select(p => new Addition()
            {
                Id = p.Id,
                ProjectId = p.ProjectId,
                AdditionStatus = p.AdditionStatus,
                AdditionSpec = p.AdditionSpec,
                WarningDate = p.WarningDate,
                SourceCreated = p.AdditionStatus == AdditionStatus.Received ? p.AdditionNs.AnswerDeadlineDate : null
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

            Guid[] additionKeys = additions
                .Where(p => p.AdditionStatus is AdditionStatus.Sent_Pending or AdditionStatus.Accepted)
                .Select(p => p.Id)
                .ToArray();

            // Lists projects that have a Sent_Pending or Accepted addition without any invoiced
            // budget line. The query is skipped when there are no such additions.
            List<Guid> unpricedAdditions = additionKeys.Length > 0
                ? await Context.Addition
                    .Where(p => additionKeys.Contains(p.Id) && !p.Budget.Any(b => b.IsInvoiced))
                    .Select(p => p.ProjectId)
                    .Distinct()
                    .ToListAsync(cancel)
                    .ConfigureAwait(false)
                : new List<Guid>();

            foreach (ProjectRecentOpen recentOpen in result)
            {
                var now = DateTime.Now;
                var recentAdditions = additions.FindAll(a => a.ProjectId == recentOpen.ProjectId);

                if (unpricedAdditions.Contains(recentOpen.ProjectId))
                {
                    recentOpen.Warning |= ProjectWarning.UnpricedAdditions;
                }

                if (recentOpen.Project.ContractType != ContractType.None)
                {
                    // The spec expected for the project's contract type; any addition whose spec
                    // differs, apart from Project or None, sets SpecAdditions.
                    AdditionSpec spec = AdditionSpec.None.FromContractType(recentOpen.Project.ContractType);
                    if (recentAdditions.Any(a => a.AdditionSpec != spec 
                        && a.AdditionSpec != AdditionSpec.Project 
                        && a.AdditionSpec != AdditionSpec.None)
                    )
                    {
                        recentOpen.Warning |= ProjectWarning.SpecAdditions;
                    }
                }

                // A Received addition is late once its answer deadline has passed or five days
                // have gone by since its warning date.
                if (recentAdditions.Any(a => a.AdditionStatus == AdditionStatus.Received && (
                    (a.SourceCreated.HasValue && a.SourceCreated.Value < now) ||
                    (a.WarningDate.HasValue && a.WarningDate.Value.AddDays(5) < now)
                    )))
                {
                    recentOpen.Warning |= ProjectWarning.DelayedAnswerAdditionSpec;
                }
            }
        }

        return result;
    }
}
