/*
 * Works out the next subcontractor order number. It loads every non-empty order number, takes the
 * one with the highest numeric value and adds one, zero-padded to that entry's length.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

public record GetNextSubcontractorOrderNr : IRequest<string>;

public class GetNextSubcontractorOrderNrHandler(IApplicationDbContext db) : IRequestHandler<GetNextSubcontractorOrderNr, string>
{
	private IApplicationDbContext db = db;

	public async Task<string> Handle(GetNextSubcontractorOrderNr request, CancellationToken cancel)
	{
		var subcontractorOrderNrList =
			await db.Subcontractor.Where(p => !string.IsNullOrEmpty(p.OrderNr))
				.Select(p => p.OrderNr)
				.ToListAsync(cancel)
				.ConfigureAwait(false);
		// Strings that do not parse as integers count as 0. On ties, MaxBy keeps the first.
		var dbOrderNr =
			subcontractorOrderNrList
				.Select(p => new { orderNr = p, orderNrInt = int.TryParse(p, out var value) ? value : 0 })
				.MaxBy(p => p.orderNrInt);
		// Examples: "0042" gives 43 with "D4", so "0043". "999" gives "1000". An empty list gives
		// "1".
		var nextOrderNr = dbOrderNr is null ? "1" : (dbOrderNr.orderNrInt + 1).ToString("D" + dbOrderNr.orderNr.Length);
		return nextOrderNr;
	}
}
