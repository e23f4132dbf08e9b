/*
 * Lists each remote project of the current organization on the connected service and says whether
 * it is already linked to a local project, or which local project could be linked to it. Remote
 * projects, and the current user's remote projects, come from the client. Local projects come from
 * the database in two lookups: linked projects keyed by remote id, and link candidates keyed by
 * trimmed project number. A match by remote id takes precedence over a match by number.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetProjectsLinkability : IRequest<IList<ProjectLinkability>>;

public class GetProjectsLinkabilityHandler(
	IApplicationDbContext db,
	IGeminiConnectedClient geminiConnectedClient,
	IRequestHandler<GetCurrentOrganization, OrganizationMetadata> getCurrentOrganization
) : IRequestHandler<GetProjectsLinkability, IList<ProjectLinkability>>
{
	private IApplicationDbContext _db = db;
	private readonly IGeminiConnectedClient _geminiConnectedClient = geminiConnectedClient;
	private readonly IRequestHandler<GetCurrentOrganization, OrganizationMetadata> _getCurrentOrganization = getCurrentOrganization;

	public async Task<IList<ProjectLinkability>> Handle(GetProjectsLinkability request, CancellationToken cancel)
	{
		var list = new List<ProjectLinkability>();

		var organization = await _getCurrentOrganization.Handle(new(), cancel).ConfigureAwait(false);
		if (!organization.Connected)
		{
			return list;
		}

		var allProjects = await _geminiConnectedClient.GetProjectsAsync(organization.OrganizationId, cancel).ConfigureAwait(false);
		var userProjects = await _geminiConnectedClient.GetUserProjectsAsync(organization.OrganizationId, cancel).ConfigureAwait(false);
		// A hash set turns the IsUserProject check for each remote project into a single lookup.
		var userProjectIds = userProjects.Select(c => c.GeminiConnectedProjectId).ToHashSet();
		var linkedProjects = await GetConnectedProjectsAsync(cancel).ConfigureAwait(false);
		var connectableProjects = await GetConnectableProjectsAsync(cancel).ConfigureAwait(false);

		foreach (var remoteProject in allProjects)
		{
			var result = new ProjectLinkability
			{
				GeminiConnectedProjectId = remoteProject.GeminiConnectedProjectId,
				GeminiConnectedProjectName = remoteProject.Name,
				GeminiConnectedProjectNumber = remoteProject.Number,
				IsUserProject = userProjectIds.Contains(remoteProject.GeminiConnectedProjectId),
			};

			// A linked project is marked Connected. Otherwise a project with the same number is
			// only proposed, and Connected is left unset.
			if(linkedProjects.TryGetValue(remoteProject.GeminiConnectedProjectId, out var connectedProject))
			{
				result.Connected = true;
				result.MeldeVanProjectId = connectedProject.ProjectId;
				result.MeldeVanProjectName = connectedProject.Name;
				result.MeldeVanProjectNumber = connectedProject.Number;
			}
			else if(connectableProjects.TryGetValue(remoteProject.Number, out var project))
			{
				result.MeldeVanProjectId = project.ProjectId;
				result.MeldeVanProjectName = project.Name;
				result.MeldeVanProjectNumber = project.Number;
			}

			list.Add(result);
		}

		return list;
	}

	/// <summary>
	/// Holds the fields both database lookups project into. GeminiConnectedProjectId is only set by
	/// the linked-project query.
	/// </summary>
	private class InternalProject
	{
		public required Guid ProjectId { get; init; }
		public Guid? GeminiConnectedProjectId { get; init; }
		public required string Number { get; init; }
		public required string? Name { get; init; }
	}

	private Task<Dictionary<Guid, InternalProject>> GetConnectedProjectsAsync(CancellationToken cancel)
	{
		var query = _db.Project
			.Where(c => c.GeminiConnectedProjectStatus != GeminiConnectedProjectStatus.NotConnected)
			.Select(c => new InternalProject
			{
				ProjectId = c.Id,
				GeminiConnectedProjectId = c.GeminiConnectedProjectId,
				Number = c.Number.Trim(),
				Name = c.Name
			});

		// A project without a remote id is keyed by its own local id instead. ToDictionaryAsync
		// throws if two rows produce the same key.
		return query.ToDictionaryAsync(c => c.GeminiConnectedProjectId ?? c.ProjectId, cancel);
	}

	/// <summary>
	/// Candidates are open, unconnected projects with a non-empty number. Numbers are trimmed in
	/// memory after loading, and any number shared by more than one project is dropped. For
	/// example, open projects "P-7" and " P-7 " both group under "P-7", so neither is offered.
	/// </summary>
	private async Task<Dictionary<string, InternalProject>> GetConnectableProjectsAsync(CancellationToken cancel)
	{
		return (await _db.Project.Where(c => c.GeminiConnectedProjectStatus == GeminiConnectedProjectStatus.NotConnected && !string.IsNullOrEmpty(c.Number))
			.Where(Project.IsOpenExpr)
			.Select(c => new { c.Id, c.Number, c.Name })
			.ToListAsync(cancel).ConfigureAwait(false))
			.Select(c => new InternalProject
			{
				ProjectId = c.Id,
				Name = c.Name,
				Number = c.Number.Trim(),
			})
			.GroupBy(c => c.Number)
			.Where(c => c.Count() == 1)
			.ToDictionary(c => c.Key, c => c.Single());
	}
}
