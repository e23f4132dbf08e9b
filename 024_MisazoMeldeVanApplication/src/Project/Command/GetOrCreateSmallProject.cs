/*
 * Returns the SmallProject row for a project, creating one the first time it is asked for. A new
 * row copies its header and footer text from a template row whose Id is Guid.Empty. If no such
 * template row exists, both texts stay null.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Command;

public record GetOrCreateSmallProject(Guid ProjectId) : IRequest<SmallProject>;

public class GetOrCreateSmallProjectHandler : IRequestHandler<GetOrCreateSmallProject, SmallProject>
{
    private IApplicationDbContext _db;

    public GetOrCreateSmallProjectHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<SmallProject> Handle(GetOrCreateSmallProject request, CancellationToken cancel)
    {
        SmallProject enm = await _db.SmallProject.FirstOrDefaultAsync(c => c.ProjectId == request.ProjectId, cancel);

        if (enm == null)
        {
            // The row keyed by Guid.Empty acts as the template, and the anonymous projection reads
            // only its two text columns.
            var text = await _db.SmallProject.Where(c => Guid.Empty == c.Id)
                    .Select(c => new {c.HeaderText, c.FooterText}).FirstOrDefaultAsync(cancel);
            // Version 7 GUIDs begin with a timestamp, so new ids sort roughly by creation time.
            enm = new SmallProject()
            {
                Id = Guid.CreateVersion7(),
                ProjectId = request.ProjectId,
                HeaderText = text?.HeaderText,
                FooterText = text?.FooterText
            };
            _db.Track(enm);
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }
        // An existing row is returned as loaded, and its texts are not refreshed from the
        // template.
        return enm;
    }
}
