/*
 * Reports whether a resource bank other than the given id already has the given name.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record IsResourceBankNameInUse(Guid ResourceBankId, string Name) : IRequest<bool>;

public class IsResourceBankNameInUseHandler(IApplicationDbContext db) : IRequestHandler<IsResourceBankNameInUse, bool>
{
    /// <summary>
    /// The bank with the given id never counts as a clash. Case sensitivity follows the database
    /// comparison.
    /// </summary>
    public Task<bool> Handle(IsResourceBankNameInUse request, CancellationToken cancel)
        => db.ResourceBank.AnyAsync(c => c.Id != request.ResourceBankId && c.Name == request.Name, cancel);
}
