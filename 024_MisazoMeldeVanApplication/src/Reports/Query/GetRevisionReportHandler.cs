/*
 * Builds a report of the budget posts that one project revision added, changed or expired. Handle
 * gets the project's sort order and the company from the injected handlers. It then loads the rows
 * this revision added or expired within the same addition and XML project, sorts and numbers them,
 * and splits them into three lists. A loaded row that has a parent id counts as a change to that
 * parent, not as a new post.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Query
{
    public class GetRevisionReportHandler : IRequestHandler<GetRevisionReport, Reports.Models.RevisionReport>
    {
        private readonly IApplicationDbContext db;
        private readonly IRequestHandler<GetCompany, Reports.Models.Company> companyHandler;
        private readonly IRequestHandler<GetBudgetComparer, BudgetComparer> budgetComparerHandler;

        public GetRevisionReportHandler(IApplicationDbContext db, IRequestHandler<GetCompany, Reports.Models.Company> companyHandler,
            IRequestHandler<GetBudgetComparer, BudgetComparer> budgetComparerHandler)
        {
            this.db = db;
            this.companyHandler = companyHandler;
            this.budgetComparerHandler = budgetComparerHandler;
        }

        public async Task<Reports.Models.RevisionReport> Handle(GetRevisionReport request, CancellationToken cancel)
        {
            // The comparer depends on the project, so it is fetched first and then used to sort
            // the loaded rows.
            BudgetComparer comparer = await budgetComparerHandler.Handle(new GetBudgetComparer(request.Project.Id), cancel).ConfigureAwait(false);

            Models.RevisionReport revision = new Models.RevisionReport
            {
                RevisionNr = request.Revision.RevisionNr,
                XmlProjectName = request.Revision.XmlProjectName,
                Created = request.Revision.Created,
                ProjectName = request.Project.Name,
                Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false),
            };

            // A row appears here only if its added or expired revision number equals the requested
            // one; rows outside the revision never reach the lists below.
            List<Models.Budget> list = await db.Budget
                .Where(p => p.ProjectId == request.Project.Id
                    && p.AdditionId == request.Revision.AdditionId
                    && p.XmlProjectId == request.Revision.XmlProjectId
                    && (p.AddedRevNr == request.Revision.RevisionNr || p.ExpiredRevNr == request.Revision.RevisionNr)).Select(p => new Models.Budget
                    {
                        Id = p.Id,
                        PostNr = p.PostNr,
                        WorkCode = p.WorkCode,
                        UnitName = p.UnitName,
                        Quantity = p.Quantity,
                        PostPrice = p.PostPrice,
                        ParentId = p.ParentId,
                        AddedRevNr = p.AddedRevNr,
                        ExpiredRevNr = p.ExpiredRevNr,
                        ChapterPath = p.ChapterPath,
                        AdditionId = p.AdditionId,
                        SequenceNr1 = p.SequenceNr1,
                        SequenceNr2 = p.SequenceNr2,
                        DescriptionPlain = p.DescriptionText.Plain,
                        DescriptionRtf = p.DescriptionText.Rtf,
                    }).ToListAsync(cancel).ConfigureAwait(false);

            list.Sort(comparer);

            // Nr holds the row's position after sorting, so it counts from zero in report order.
            for (int i = 0; i < list.Count; i++)
                list[i].Nr = i;

            // Every loaded row with a parent id is included, whether the revision added it or
            // expired it.
            var children = list.FindAll(p => p.ParentId.HasValue);

            // Only top-level rows count as additions; added rows that have a parent go to
            // ChangedBudgets instead.
            revision.AddedBudgets = list.FindAll(p => p.AddedRevNr == request.Revision.RevisionNr && !p.ParentId.HasValue);
            revision.ChangedBudgets = children.FindAll(p => p.AddedRevNr == request.Revision.RevisionNr);

            revision.ChangedBudgets.ForEach(p =>
            {
                // Parent is searched only among the loaded rows, so it stays null when the parent
                // was not added or expired in this revision.
                p.Parent = list.FirstOrDefault(w => w.Id == p.ParentId);
            });

            // Example: if row 5 expired and a loaded child has parent id 5, row 5 appears only as
            // that child's Parent, not as an expired post.
            revision.ExpiredBudgets = list.FindAll(p => p.ExpiredRevNr == request.Revision.RevisionNr && children.All(w => w.ParentId != p.Id));

            return revision;
        }
    }
}
