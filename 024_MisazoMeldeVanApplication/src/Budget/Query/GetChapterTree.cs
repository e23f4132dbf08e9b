/*
 * Loads a project's chapters for one addition and builds a chapter tree from them. The query's
 * results are passed through AcceptChanges(false) before the tree loads them.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    public record GetChapterTree(Guid ProjectId, Guid? AdditionId = null) : IRequest<PostnrChapterTree>;

    public class GetChapterTreeHandler : IRequestHandler<GetChapterTree, PostnrChapterTree>
    {
        private IApplicationDbContext context;
        public GetChapterTreeHandler(IApplicationDbContext db)
        {
            context = db;
        }

        public async Task<PostnrChapterTree> Handle(GetChapterTree request, CancellationToken cancel)
        {
            var tree = new PostnrChapterTree();
            // Under EF Core's default null semantics, a null AdditionId selects only chapters
            // whose AdditionId is also null, so base-project chapters and addition chapters stay
            // apart.
            var chapters = await context.PostnrChapter.Where(p => p.ProjectId == request.ProjectId && p.AdditionId == request.AdditionId).ToListAsync(cancel).ConfigureAwait(false);
            chapters.AcceptChanges(false);
            tree.Load(chapters);
            return tree;
        }
    }
}
