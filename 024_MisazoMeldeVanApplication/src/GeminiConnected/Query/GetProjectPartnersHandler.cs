/*
 * Returns the partners of one project from the remote connected service, or an empty list. It
 * first fetches the current organization, then resolves the local project to get its remote id,
 * and only then calls the client with the organization id and that remote id.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

public class GetProjectPartnersHandler(
	IGeminiConnectedClient geminiConnectedClient,
	IGeminiProjectResolver geminiProjectResolver,
	IRequestHandler<GetCurrentOrganization, OrganizationMetadata> sharedHandler)
	: IRequestHandler<GetProjectPartners, IList<ProjectPartner>>
{
	private readonly IGeminiConnectedClient _geminiConnectedClient = geminiConnectedClient;
	private readonly IGeminiProjectResolver _geminiProjectResolver = geminiProjectResolver;
	private readonly IRequestHandler<GetCurrentOrganization, OrganizationMetadata> _sharedHandler = sharedHandler;

	public async Task<IList<ProjectPartner>> Handle(GetProjectPartners request, CancellationToken cancel)
	{
		var organization = await _sharedHandler.Handle(new(), cancel).ConfigureAwait(false);
		// A disconnected organization returns here, so the project resolver and the remote client
		// are never called.
		if (!organization.Connected)
		{
			return [];
		}

		var project = await _geminiProjectResolver.ResolveAsync(request.ProjectId, cancel).ConfigureAwait(false);

		// A project in any other status gets an empty list, even when the organization itself is
		// connected.
		if (project.GeminiConnectedProjectStatus == Domain.Enums.GeminiConnectedProjectStatus.Connected)
		{
			return await _geminiConnectedClient.GetProjectPartnersAsync(organization.OrganizationId, project.GeminiConnectedProjectId, cancel).ConfigureAwait(false);
		}

		return [];
	}
}
