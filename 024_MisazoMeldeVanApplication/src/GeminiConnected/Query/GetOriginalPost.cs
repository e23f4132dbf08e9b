/*
 * Fetches the raw post text from Gemini Connected for one budget row. It first asks the
 * current-organization handler and stops with null when no organization is connected. It then
 * reads the row's project and contract ids, resolves the matching Gemini project and asks the
 * client for the post.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;


public record GetOriginalPost(Guid BudgetId, MeasurementType[] Types) : IRequest<string>;

public class GetOriginalPostHandler(
	IGeminiConnectedClient geminiConnectedClient,
	IApplicationDbContext db,
	IGeminiProjectResolver geminiProjectResolver,
	IRequestHandler<GetCurrentOrganization, OrganizationMetadata> sharedHandler)
	: IRequestHandler<GetOriginalPost, string>
{
	public async Task<string> Handle(GetOriginalPost request, CancellationToken cancel)
	{
		var connected = await sharedHandler.Handle(new GetCurrentOrganization(), cancel).ConfigureAwait(false);

		if (! connected.Connected)
			return null;

		// SingleAsync throws if no row, or more than one row, has this id.
		var budget = await db.Budget
			.Where(c => c.Id == request.BudgetId)
			.Select(c => new
			{
				c.ProjectId,
				BudgetContractId = c.Project.GeminiConnectedContractId,
				AdditionContractId = c.Addition.GeminiConnectedContractId,
			})
			.SingleAsync(cancel)
			.ConfigureAwait(false);

		var project = await geminiProjectResolver
			.ResolveAsync(budget.ProjectId, cancel)
			.ConfigureAwait(false);

		// The addition's contract takes precedence over the project's; if both are null,
		// contractId.Value throws.
		var contractId = budget.AdditionContractId ?? budget.BudgetContractId;

		return await geminiConnectedClient
			.GetRawPostAsync(connected.OrganizationId, project.GeminiConnectedProjectId, contractId.Value, request.BudgetId, request.Types, cancel)
			.ConfigureAwait(false);
	}
}
