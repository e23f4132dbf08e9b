/*
 * Returns the first DefaultProjectSettings entity itself, not a copy, through a MediatR request
 * with no parameters.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Query;

public record GetDefaultProjectSettings : IRequest<DefaultProjectSettings>;

public class GetDefaultProjectSettingsHandler
    : IRequestHandler<GetDefaultProjectSettings, DefaultProjectSettings>
{
    private readonly IApplicationDbContext _db;

    public GetDefaultProjectSettingsHandler(IApplicationDbContext db)
    {
        this._db = db;
    }

    public Task<DefaultProjectSettings> Handle(
        GetDefaultProjectSettings request,
        CancellationToken cancel)
    {
        // FirstOrDefaultAsync yields null on an empty table. The task is returned directly without
        // await, so its exceptions reach the caller when it awaits.
        return _db.DefaultProjectSettings.FirstOrDefaultAsync(cancel);
    }
}
