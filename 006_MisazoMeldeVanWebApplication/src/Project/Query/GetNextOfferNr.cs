/*
 * Computes the next offer number as one more than the largest numeric offer number found on any
 * project.
 */
using System.Globalization;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.WebApplication.Project.Query;

public record GetNextOfferNr : IRequest<string>;

public class GetNextOfferNrHandler(Data.IApiDbContext db) : IRequestHandler<GetNextOfferNr, string>
{
    public async Task<string> Handle(GetNextOfferNr request, CancellationToken cancel)
    {
        // Offer numbers are strings, so all non-empty ones are loaded and compared in memory.
        var list = await db.Project.Where(c => !string.IsNullOrEmpty(c.OfferNumber)).Select(c => c.OfferNumber)
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        decimal max = 0;
        // Values that fail to parse are skipped. For example, "7", "12" and "A3" give 13, and with
        // nothing parsable the result is "1".
        foreach (var c in list)
            if (decimal.TryParse(c, out var d))
                if (d > max)
                    max = d;

        max++;

        // Invariant culture keeps the output format independent of the server locale.
        return max.ToString(CultureInfo.InvariantCulture);
    }
}
