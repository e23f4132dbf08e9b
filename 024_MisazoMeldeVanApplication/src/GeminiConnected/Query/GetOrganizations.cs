/*
 * Lists the organizations for the current user. It passes the injected user to the Gemini
 * Connected client and returns only the Organizations collection from the client's response.
 */
using MediatR;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

public record GetOrganizations : IRequest<IList<Organization>>;

public class GetOrganizationsHandler(IUser user, IGeminiConnectedClient geminiConnectedClient)
	: IRequestHandler<GetOrganizations, IList<Organization>>
{
	public async Task<IList<Organization>> Handle(GetOrganizations request, CancellationToken cancel)
	{
		return (await geminiConnectedClient.GetOrganizationsAsync(user, cancel)
			.ConfigureAwait(false)).Organizations;
	}
}
