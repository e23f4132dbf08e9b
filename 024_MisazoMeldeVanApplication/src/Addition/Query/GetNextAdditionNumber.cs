/*
 * Computes the next addition number for a project and addition type from the numbers already
 * stored, which are strings.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record GetNextAdditionNumber(Guid ProjectId, AdditionType Type)
    : IRequest<int>;

public class GetNextAdditionNumberHandler(IApplicationDbContext db)
    : IRequestHandler<GetNextAdditionNumber, int>
{
    public async Task<int> Handle(GetNextAdditionNumber request, CancellationToken cancel)
    {
        var allNumbers = await db.Addition
            .Where(c =>
                c.AdditionType == request.Type &&
                c.ProjectId == request.ProjectId)
            .Select(c => c.Number)
            .ToListAsync(cancel).ConfigureAwait(false);

        // Starting at count plus one means non-numeric entries still raise the result; numbers
        // "2", "7" and "A" give a start of 4, then "7" lifts it to 8; no entries give 1.
        var max = allNumbers.Count + 1;

        foreach (var n in allNumbers)
            if (int.TryParse(n, out var intN) && intN >= max)
                max = intN + 1;

        return max;
    }
}
