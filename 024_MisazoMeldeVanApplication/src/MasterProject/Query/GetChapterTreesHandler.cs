/*
 * Builds one chapter tree for a master project. Each subproject linked to it becomes a top-level
 * project node, ordered by name. Under each node go the subproject's own top-level chapters, with
 * a placeholder for posts without a chapter listed first. Each subproject's tree comes from the
 * injected GetChapterTree handler, called directly, and its Nodes entries are merged into the
 * result.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.MasterProject.Query;

public class GetChapterTreesHandler(
    IApplicationDbContext db, IRequestHandler<GetChapterTree, PostnrChapterTree> getChapterTree
) : IRequestHandler<GetChapterTrees, PostnrChapterTree>
{
    public async Task<PostnrChapterTree> Handle(GetChapterTrees request, CancellationToken cancel)
    {
        var result = new PostnrChapterTree();

        // Id and ProjectId both take the subproject id, and IsProject marks the node as a project
        // rather than a chapter.
        var subProjects = await db.LinkedProject
           .Where(c => c.MasterProjectId == request.MasterProjectId)
           .Select(c => new PostnrChapter
            {
                Id = c.Subproject.Id,
                ProjectId = c.Subproject.Id,
                Code = c.Subproject.Number,
                Name = c.Subproject.Name,
                IsProject = true
            })
           .OrderBy(p => p.Name)
           .ToListAsync(cancel).ConfigureAwait(false);

        foreach (var subProject in subProjects)
        {
            // Subproject trees are loaded one after another.
            var tree = await getChapterTree.Handle(new GetChapterTree(subProject.Id), cancel).ConfigureAwait(false);
            // Takes the children that the subproject tree returns for a null parent.
            subProject.Children = tree.GetChildren(null);
            // The placeholder shares the fixed WithoutChapterId and is told apart only by its
            // ProjectId.
            subProject.Children.Insert(
                0,
                new PostnrChapter
                {
                    Id = PostnrChapter.WithoutChapterId,
                    ProjectId = subProject.ProjectId,
                    Name = request.NonChapterName
                });
            // A null parent attaches the subproject node at the top level.
            result.AddChild(subProject, (Guid?)null);

            foreach (var node in tree.Nodes)
            {
                // Copies the subtree's key/value entries so lookups reach every subproject's
                // chapters.
                result.Nodes.Add(node.Key, node.Value);
            }
        }

        return result;
    }
}
