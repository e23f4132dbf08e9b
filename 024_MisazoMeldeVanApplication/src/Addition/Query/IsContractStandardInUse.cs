/*
 * Tells whether some other regular addition already references the given contract standard.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record IsContractStandardInUse(Guid ContractStandardId, Guid AdditionRegularId) : IRequest<bool>;

public class IsContractStandardInUseHandler : IRequestHandler<IsContractStandardInUse, bool>
{
    private readonly IApplicationDbContext _db;

    public IsContractStandardInUseHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<bool> Handle(IsContractStandardInUse request, CancellationToken cancel)
    {
        // The addition being edited is excluded by Id, so a standard used only by that addition
        // counts as not in use. An Id matching no row checks every regular addition.
        return _db.AdditionRegular.AnyAsync(
            c => c.ContractStandardId == request.ContractStandardId && c.Id != request.AdditionRegularId,
            cancel);
    }
}
