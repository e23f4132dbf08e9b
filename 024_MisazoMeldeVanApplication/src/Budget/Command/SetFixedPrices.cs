using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
#pragma warning disable CS1591

// ReSharper disable once CheckNamespace
namespace Misazo.MeldeVan.Application.Budget.Command;

public record SetFixedPrices
    (Guid ProjectId, bool IsPriceFixed) : IRequest<bool>;

/// <summary>
/// Switches fixed prices for a project and returns the value that was set; the flag itself is
/// saved with the project.
/// </summary>
public class SetFixedPricesHandler : IRequestHandler<SetFixedPrices, bool>
{
    public Task<bool> Handle(SetFixedPrices request, CancellationToken cancel)
    {
        // The flag lives on the project row, which the caller saves with the project (SaveProject
        // right after this): writing the row here too would move its row version under the
        // caller's copy, and that save, or the next one, would fail.
        return Task.FromResult(request.IsPriceFixed);
    }
}
