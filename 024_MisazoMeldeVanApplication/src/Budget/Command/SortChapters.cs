/*
 * Sorts a chapter tree in memory using the schema and level, where the level defaults to 0. It
 * then loads every budget row of the schema's project and addition and sets their chapter paths
 * from the tree. Chapters and budgets are saved together in one SaveChanges call.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using MediatR;
#pragma warning disable CS1591

// ReSharper disable once CheckNamespace
namespace Misazo.MeldeVan.Application.Budget.Command;

public record SortChapters
(
    PostnrChapterTree ChapterTree,
    PostNrSchema Schema,
    int Level = 0
) : IRequest;

public class SortChaptersHandler(IApplicationDbContext db): IRequestHandler<SortChapters>
{
    public async Task Handle(SortChapters request, CancellationToken cancel)
    {
        request.ChapterTree.Sort(request.Schema, request.Level);
        var budgets =  await db.Budget.Where(p => p.ProjectId == request.Schema.ProjectId && p.AdditionId == request.Schema.AdditionId)
            .ToListAsync(cancel).ConfigureAwait(false);
        // This comes after Sort, so the paths are set from the re-sorted tree.
        request.ChapterTree.SetChapterPath(budgets);
        db.Track(request.ChapterTree.GetAllChapters());
        db.Track(budgets);
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
