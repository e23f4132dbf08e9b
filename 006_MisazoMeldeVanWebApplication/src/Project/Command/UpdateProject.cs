/*
 * Updates an existing project by loading it by id, letting the request's Map action change it in
 * place, and saving the result.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using OneOf;
using Misazo.MeldeVan.WebApplication.Data;
namespace Misazo.MeldeVan.WebApplication.Project.Command;

/// <summary>
/// The caller passes the edits as an Action, so this record carries no field values of its own.
/// </summary>
public record UpdateProject(Guid ProjectId, Action<Misazo.MeldeVan.Domain.Entities.Project> Map) : IRequest<Misazo.MeldeVan.Domain.Entities.Project>;
public class UpdateProjectHandler : IRequestHandler<UpdateProject, Misazo.MeldeVan.Domain.Entities.Project>
{
    private IApiDbContext db;
    public UpdateProjectHandler(IApiDbContext db)
    {
        this.db = db;
    }

    public async Task<Misazo.MeldeVan.Domain.Entities.Project> Handle(UpdateProject request, CancellationToken cancellationToken)
    {
        // Returns null without calling Map when no project matches. Changes made by Map are
        // saved here.
        var result = await db.Project.Where(c => c.Id == request.ProjectId).FirstOrDefaultAsync(cancellationToken);
        if (result != null)
        {
            request.Map(result);
            // The loaded entity is tracked before saving so that the changes made by Map are
            // written.
            db.Track(result);
            await db.SaveChangesAsync(cancellationToken);
        }
        return result;
    }
}
