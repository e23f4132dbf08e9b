/*
 * Looks up one project's details in Gemini Connected by its id. It first asks the shared
 * current-organization handler whether an organization is connected, and only then calls the
 * client with that organization.
 */
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

public record GetProjectById(Guid GeminiConnectedProjectId) : IRequest<GeminiConnectedProjectDetails>;

public class GetProjectByIdHandler(IGeminiConnectedClient geminiConnectedClient, IRequestHandler<GetCurrentOrganization, OrganizationMetadata> getCurrentOrganization)
	: IRequestHandler<GetProjectById, GeminiConnectedProjectDetails>
{
	public async Task<GeminiConnectedProjectDetails> Handle(GetProjectById request, CancellationToken cancel)
	{
		var connected = await getCurrentOrganization.Handle(new GetCurrentOrganization(), cancel)
			.ConfigureAwait(false);

		if (connected.Connected)
		{
			return await geminiConnectedClient
				.GetProjectDetailsAsync(connected.OrganizationId, request.GeminiConnectedProjectId, cancel)
				.ConfigureAwait(false);
		}

		// When no organization is connected, callers get null instead of an exception, so they
		// must check for it.
		return null;
	}
}
