/*
 * Persists default project settings sent through MediatR by passing the given object to the
 * context's Track and then saving.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Command;

public record SaveDefaultProjectSettings(DefaultProjectSettings ProjectSettings) : IRequest;

public class SaveDefaultProjectSettingsHandler : IRequestHandler<SaveDefaultProjectSettings>
{
    private IApplicationDbContext _db;

    public SaveDefaultProjectSettingsHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task Handle(SaveDefaultProjectSettings request, CancellationToken cancel)
    {
        // The settings object comes from the caller rather than being loaded here, so whatever
        // values it holds are what gets written.
        _db.Track(request.ProjectSettings);
        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
