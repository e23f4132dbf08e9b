using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Command;

/// <summary>
/// Represents a request to save the settings for a price request.
/// </summary>
/// <param name="Settings">The settings to be saved.</param>
public record SavePriceRequestSettings(PriceRequestSettings Settings) : IRequest;

/// <summary>
/// Represents a handler for the SavePriceRequestSettings command.
/// </summary>
public class SavePriceRequestSettingsHandler(IApplicationDbContext db) : IRequestHandler<SavePriceRequestSettings>
{
	/// <summary>
	/// Handles the SavePriceRequestSettings request.
	/// </summary>
	/// <param name="request">The request to handle.</param>
	/// <param name="cancel">The cancellation token.</param>
	/// <returns>A task representing the async operation.</returns>
	public Task Handle(SavePriceRequestSettings request, CancellationToken cancel)
	{
		var Settings = request.Settings;

		// The settings arrive from outside the context, so they must be tracked before saving or
		// the save would write nothing.
		db.Track(Settings);

		// Nothing is persisted until this save runs; the handler itself does no validation or null
		// checks, so the settings go to the store exactly as the caller tracked them.
		return db.SaveChangesAsync(cancel);
	}
}
