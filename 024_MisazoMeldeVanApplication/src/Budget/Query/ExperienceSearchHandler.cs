/*
 * Finds "experience" budget lines, meaning earlier priced budget rows that share a work code, in
 * one of two modes. When the request names a project, it returns that project's rows whose work
 * codes match the request's budgets, narrowed by chapter keys. Otherwise, given a single budget
 * with a work code, it searches priority projects by a work-code prefix that it shortens step by
 * step. Current-project hits are ordered by a comparer fetched from the injected handler, and
 * other hits by the nested standard-first comparer. Without a project id or a budget work code,
 * the result is an empty list.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Models;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    public class ExperienceSearchHandler : IRequestHandler<ExperienceSearch, List<BudgetExperience>>
    {
        private readonly IApplicationDbContext _db;
        /// <summary>
        /// Resolves the project-specific comparer used to order hits from the current project in
        /// prefix-search mode.
        /// </summary>
        private readonly IRequestHandler<GetBudgetComparer, BudgetComparer> _budgetComparerHandler;

        public ExperienceSearchHandler(IApplicationDbContext db, IRequestHandler<GetBudgetComparer, BudgetComparer> budgetComparerHandler)
        {
            _db = db;
            _budgetComparerHandler = budgetComparerHandler;
        }

        public async Task<List<BudgetExperience>> Handle(ExperienceSearch request, CancellationToken cancel)
        {
            var getExperience = new List<BudgetExperience>();

            if (request.ProjectId != null)
            {
                // Budgets with a null or empty work code are skipped, so they never match
                // anything.
                var workCodes = request.Budgets.Where(p => !string.IsNullOrEmpty(p.WorkCode)).Select(p => p.WorkCode).ToList();

                // Rows with a zero unit cost are excluded in both modes.
                IQueryable<Domain.Entities.Budget> dbQuery = _db.Budget.Where(Domain.Entities.Budget.IsNotOptAltExpAddExpr)
                    .Where(p => p.ProjectId == request.ProjectId && p.UnitCost != 0 && workCodes.Contains(p.WorkCode));

                // AllPostsId turns off chapter filtering entirely, even if other keys are present.
                if (!request.ChapterKeys.Contains(PostnrChapter.AllPostsId))
                {
                    if (!request.ChapterKeys.Contains(PostnrChapter.WithoutChapterId))
                    {
                        dbQuery = dbQuery.Where(p => p.PostnrChapterId.HasValue && request.ChapterKeys.Contains(p.PostnrChapterId.Value));
                    }
                    else
                    {
                        // When WithoutChapterId is present, only chapterless rows are returned,
                        // and any other chapter keys in the request are ignored.
                        dbQuery = dbQuery.Where(p => !p.PostnrChapterId.HasValue);
                    }
                }

                // With no usable work codes, the database is not queried and an empty list is
                // returned.
                getExperience = workCodes.Count > 0
                    ? await dbQuery.Select(p => new BudgetExperience
                        {
                            BudgetId = p.Id,
                            ProjectId = p.ProjectId,
                            SequenceNr1 = p.SequenceNr1,
                            SequenceNr2 = p.SequenceNr2,
                            PostNr = p.PostNr,
                            ChapterPath = p.ChapterPath,
                            Standard = p.Standard,
                            Priority = p.Project.ProjectPriority,
                            Created = p.Created,
                            IsPriceLocked = p.IsPriceLocked,
                            WorkCode = p.WorkCode,
                            Quantity = p.Quantity,
                            UnitCost = p.UnitCost,
                            UnitName = p.UnitName,
                            DescriptionTextId = p.DescriptionTextId,
                            ProjectName = p.Project.Name
                        }).ToListAsync(cancel).ConfigureAwait(false)
                    : new List<BudgetExperience>();
            }
            else if (!string.IsNullOrEmpty(request.Budget?.WorkCode))
            {
                var comparer = await _budgetComparerHandler.Handle(new(request.CurrentProjectId), cancel).ConfigureAwait(false);
                var comparer2 = new ExperienceComparer(request.Budget.Standard);

                // Trailing 'A' characters are dropped before searching, so "12.34A" starts as the
                // prefix "12.34"; a code made only of 'A's becomes empty and skips the loop.
                string wk1 = request.Budget.WorkCode.TrimEnd('A');
                // Seeding with the request's own budget id keeps it out of its own results.
                List<Guid> keys = new() { request.Budget.Id };

                // A whole batch is added per pass, so the result can exceed 10 once a broad prefix
                // matches many rows.
                while (getExperience.Count < 10 && wk1.Length >= 1)
                {
                    IQueryable<Domain.Entities.Budget> query = _db.Budget
                        .Where(Domain.Entities.Budget.IsNotOptAltExpAddExpr)
                        .Where(p => !keys.Contains(p.Id) && p.UnitCost != 0 && p.Project.ProjectPriority && p.WorkCode.StartsWith(wk1));

                    var result = await query.Select(p => new BudgetExperience
                            {
                                BudgetId = p.Id,
                                ProjectId = p.ProjectId,
                                SequenceNr1 = p.SequenceNr1,
                                SequenceNr2 = p.SequenceNr2,
                                PostNr = p.PostNr,
                                ChapterPath = p.ChapterPath,
                                Standard = p.Standard,
                                Priority = p.Project.ProjectPriority,
                                Created = p.Created,
                                IsPriceLocked = p.IsPriceLocked,
                                WorkCode = p.WorkCode,
                                Quantity = p.Quantity,
                                UnitCost = p.UnitCost,
                                UnitName = p.UnitName,
                                DescriptionTextId = p.DescriptionTextId,
                                ProjectName = p.Project.Name
                            }).ToListAsync(cancel).ConfigureAwait(false);

                    // Recording returned ids stops a shorter prefix from returning the same rows
                    // again on the next pass.
                    keys.AddRange(result.Select(p => p.BudgetId));

                    // Current-project hits go first in each batch, followed by hits from other
                    // projects.
                    getExperience.AddRange(result.Where(p => p.ProjectId == request.CurrentProjectId).OrderBy(p => p, comparer));
                    getExperience.AddRange(result.Where(p => p.ProjectId != request.CurrentProjectId).OrderBy(p => p, comparer2));

                    // Removes one character per pass until the prefix ends in '.'; after that pass
                    // the prefix becomes empty. For "12.34" the prefixes are "12.34", "12.3" and
                    // "12.", so there are at most three queries.
                    wk1 = (wk1.Last() != '.') ? wk1[..^1] : string.Empty;
                }
            }

            return getExperience;
        }

        /// <summary>
        /// Orders experience rows by whether they match the source budget's standard, then by
        /// priority and creation time.
        /// </summary>
        private class ExperienceComparer : IComparer<BudgetExperience>
        {
            private readonly string _standard;

            public ExperienceComparer(string standard)
            {
                _standard = standard;
            }

            public int Compare(BudgetExperience x, BudgetExperience y)
            {
                // Null entries sort after every non-null entry.
                if (x != null && y == null)
                    return -1;

                if (x == null && y == null)
                    return 0;

                if (x == null)
                    return 1;

                // A rank of 0 means the row's Standard equals the source standard, so matching
                // rows sort before the rest.
                int sc = _standard == x.Standard ? 0 : 1;
                int tc = _standard == y.Standard ? 0 : 1;

                if (sc < tc)
                    return -1;

                if (sc > tc)
                    return 1;

                // When priorities are equal, older rows come first; otherwise the row whose
                // Priority is false sorts first.
                return x.Priority == y.Priority
                    ? DateTime.Compare(x.Created, y.Created)
                    : x.Priority == false ? -1 : 1;
            }
        }
    }
}
