using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
#pragma warning disable CS1591

// ReSharper disable once CheckNamespace
namespace Misazo.MeldeVan.Application.Budget.Command;

public record SetFixedPrices
    (Guid ProjectId, bool IsPriceFixed) : IRequest<bool>;

/// <summary>
/// Switches fixed prices for a project and returns the value that was set.
/// </summary>
public class SetFixedPricesHandler(IApplicationDbContext db) : IRequestHandler<SetFixedPrices, bool>
{
    public async Task<bool> Handle(SetFixedPrices request, CancellationToken cancel)
    {
        // The flag lives on the project row; it is written directly, so the project the caller
        // tracks in the same context is not tracked a second time.
        await db.Project.Where(p => p.Id == request.ProjectId)
            .ExecuteUpdateAsync(s => s.SetProperty(p => p.IsPriceFixed, request.IsPriceFixed), cancel)
            .ConfigureAwait(false);
        return request.IsPriceFixed;
    }
}
