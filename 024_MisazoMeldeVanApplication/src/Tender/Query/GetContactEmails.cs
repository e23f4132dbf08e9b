/*
 * Collects three email addresses for a tender and returns them in one ContactEmails result: the
 * assigned worker's email, the price-request reply-to address from settings, and the company
 * email. Each comes from its own query, run one after another.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

public class ContactEmails
{
	public string WorkerEmail { get; init; }
	public string PriceRequestReplyTo { get; init; }
	public string CompanyEmail { get; init; }
}

public record GetContactEmails(Guid TenderId) : IRequest<ContactEmails>;

public class GetContactEmailsHandler(IApplicationDbContext db) : IRequestHandler<GetContactEmails, ContactEmails>
{
	private IApplicationDbContext db = db;

	public async Task<ContactEmails> Handle(GetContactEmails request, CancellationToken cancel)
	{
		// Yields null when no tender has the given id, and the handler still returns a result.
		var workerEmail = await db.Tender.Where(c => c.Id == request.TenderId).Select(c => c.Worker.Email)
				.FirstOrDefaultAsync(cancel)
				.ConfigureAwait(false);

		// Reads the first settings row the query returns, or null if there are none.
		var replayTo = await db.PriceRequestSettings.Select(c => c.ReplyTo)
				.FirstOrDefaultAsync(cancel)
				.ConfigureAwait(false);

		var companyEmail =
				await db.Company.Select(c => c.Email).FirstOrDefaultAsync(cancel).ConfigureAwait(false);

		// Task.FromResult here only wraps an object that already exists.
		return await Task.FromResult(new ContactEmails
		{
			WorkerEmail = workerEmail,
			PriceRequestReplyTo = replayTo,
			CompanyEmail = companyEmail
		});
	}
}
