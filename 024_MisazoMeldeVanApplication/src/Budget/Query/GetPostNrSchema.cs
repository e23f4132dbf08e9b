using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Get the post nr. schema
/// </summary>
public record GetPostNrSchema(Guid ProjectId, Guid? AdditionId) : IRequest<PostNrSchema>
{
}


/// <summary>
/// Get the post nr. schema
/// </summary>
public class GetPostNrSchemaHandler : IRequestHandler<GetPostNrSchema, PostNrSchema>
{
    /// <summary>
    /// field
    /// </summary>
    private IApplicationDbContext _db;

    /// <summary>
    /// Constructor
    /// </summary>
    public GetPostNrSchemaHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    /// <inheritdoc />
    public async Task<PostNrSchema> Handle(GetPostNrSchema request, CancellationToken cancel)
    {
        // find record
        var schema = await _db.PostNrSchema.Where(p => p.ProjectId == request.ProjectId && p.AdditionId == request.AdditionId)
            .FirstOrDefaultAsync(cancel).ConfigureAwait(false);

        // when not found create a new one with default values
        if (schema == null)
        {
            // The default schema is not added to the context, so nothing is stored unless the
            // caller saves it; each miss returns a new Id. It has a chapter level, not yet active,
            // at each depth the chapter tree allows, so chapters can be added at any of them.
            schema = new PostNrSchema
            {
                Id = Guid.CreateVersion7(),
                ProjectId = request.ProjectId,
                AdditionId = request.AdditionId,
                Levels = [.. Enumerable.Range(0, PostnrChapterTree.MaxLevel).Select(_ => new PostNrLevel(PostNrSchema.ChapterLevelType))]
            };
        }
        else
        {
            // Stored schemas need their JSON loaded into properties before use; new ones already
            // carry default values.
            schema.LoadFromJson();
        }

        return schema;
    }
}
