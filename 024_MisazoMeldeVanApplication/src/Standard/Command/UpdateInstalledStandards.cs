/*
 * Brings installed standards up to date by calling four injected handlers directly instead of
 * sending requests through a mediator. Standards with an outdated revision are installed again.
 * Then standards with an outdated version are uninstalled and installed again. Each call is
 * awaited one at a time, so a failure stops every standard that comes after it.
 */
namespace Misazo.MeldeVan.Application.Standard.Command;

using MediatR;

using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Application.Standard.Query;

public record UpdateInstalledStandards : IRequest;

public class UpdateInstalledStandardsHandler : IRequestHandler<UpdateInstalledStandards>
{
	private readonly IRequestHandler<GetOutdatedRevisionStandards, IList<Domain.Entities.Standard>> outdatedRevisionHandler;
	private readonly IRequestHandler<GetOutdatedVersionStandards, IList<Domain.Entities.Standard>> outdatedVersionHandler;
	private readonly IRequestHandler<InstallStandard, Domain.Entities.Standard> installHandler;
	private readonly IRequestHandler<UninstallStandard> uninstallHandler;

	public UpdateInstalledStandardsHandler(
		IRequestHandler<GetOutdatedRevisionStandards, IList<Domain.Entities.Standard>> outdatedRevisionHandler,
		IRequestHandler<GetOutdatedVersionStandards, IList<Domain.Entities.Standard>> outdatedVersionHandler,
		IRequestHandler<InstallStandard, Domain.Entities.Standard> installHandler,
		IRequestHandler<UninstallStandard> uninstallHandler)
	{
		this.outdatedRevisionHandler = outdatedRevisionHandler;
		this.outdatedVersionHandler = outdatedVersionHandler;
		this.installHandler = installHandler;
		this.uninstallHandler = uninstallHandler;
	}

	public async Task Handle(UpdateInstalledStandards request, CancellationToken cancel)
	{
		// The version list is fetched only after all revision installs have finished.
		var outdatedRevisions = await outdatedRevisionHandler.Handle(new GetOutdatedRevisionStandards(), cancel).ConfigureAwait(false);
		
		foreach (var standard in outdatedRevisions)
		{
			// A revision change gets InstallStandard alone, with no uninstall first.
			await installHandler.Handle(new InstallStandard(standard.Id), cancel).ConfigureAwait(false);
		}
		
		var outdatedVersions = await outdatedVersionHandler.Handle(new GetOutdatedVersionStandards(), cancel).ConfigureAwait(false);
		foreach (Domain.Entities.Standard standard in outdatedVersions)
		{
			// For each standard, uninstall runs before install; if uninstall throws, that standard
			// is not reinstalled and the loop ends.
			await uninstallHandler.Handle(new UninstallStandard(standard.Id), cancel).ConfigureAwait(false);
			await installHandler.Handle(new InstallStandard(standard.Id), cancel).ConfigureAwait(false);
		}
	}
}
