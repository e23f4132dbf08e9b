using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Xml
{
    public abstract partial class Import
    {
        /// <summary>
        /// Stores an accepted import: the project, the post number schema and chapters, the revision and the
        /// imported budgets. Budgets missing from the file, and the earlier versions of budgets that came back
        /// as new versions, are expired with the revision; with importNewPosts the missing ones are kept.
        /// </summary>
        protected static async Task SaveImportAsync(IApplicationDbContext db, Project project, PostNrSchema schema, PostnrChapterTree chapterTree, Revision revision, List<Budget> budgets, List<Budget> expiredBudgets, bool importNewPosts = false)
        {
            var replacedIds = budgets.Where(c => c.IsAdded() && c.ParentId.HasValue).Select(c => c.ParentId!.Value).ToList();
            var expired = await db.Budget.Where(c => replacedIds.Contains(c.Id)).ToListAsync().ConfigureAwait(false);
            expired.AcceptChanges();

            if (!importNewPosts)
            {
                expired.AddRange(expiredBudgets.Where(c => !replacedIds.Contains(c.Id)));
            }

            foreach (var budget in expired)
            {
                budget.ExpiredRevNr = revision.RevisionNr;
            }

            schema.SaveToJson();

            db.Track(project);
            db.Track(schema);
            db.Track(chapterTree.GetAllChapters());
            db.Track(revision);
            db.TrackGraph(budgets);
            db.Track(expired);

            await db.SaveChangesAsync().ConfigureAwait(false);
        }
    }
}
