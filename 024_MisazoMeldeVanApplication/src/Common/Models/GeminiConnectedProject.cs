/*
 * Immutable value types that build on one another to describe a connected project. A
 * ConnectedProject holds identifiers, status and master flags. Scope adds the organization and an
 * optional addition id, and Contract adds a contract id and status on top of that scope. Each With
 * method returns a changed copy through a with expression and leaves the original untouched.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Common.Models;

public readonly record struct ConnectedProject(
	Guid ProjectId,
	Guid EffectiveProjectId,
	Guid GeminiConnectedProjectId,
	GeminiConnectedProjectStatus GeminiConnectedProjectStatus,
	bool IsMasterProject,
	bool HasMasterProject,
	string? ProjectNumber = null)
{
	public ConnectedProjectScope Scope(Guid organizationId, Guid? additionId = null) => new(organizationId, this, additionId);
}

public readonly record struct ConnectedProjectScope(Guid OrganizationId, ConnectedProject Project, Guid? AdditionId = null)
{
	public Guid ProjectId => Project.ProjectId;
	public Guid EffectiveProjectId => Project.EffectiveProjectId;
	public Guid GeminiConnectedProjectId => Project.GeminiConnectedProjectId;
	public GeminiConnectedProjectStatus ProjectStatus => Project.GeminiConnectedProjectStatus;
	/// <summary>
	/// Any status other than active and deleted makes both IsActive and IsDeleted false.
	/// </summary>
	public bool IsActive => ProjectStatus == GeminiConnectedProjectStatus.active;
	public bool IsDeleted => ProjectStatus == GeminiConnectedProjectStatus.deleted;
	public bool IsMasterProject => Project.IsMasterProject;
	public bool HasMasterProject => Project.HasMasterProject;

	public ConnectedProjectScope WithProject(ConnectedProject project) => this with { Project = project };
	/// <summary>
	/// Called with no argument, it clears AdditionId to null.
	/// </summary>
	public ConnectedProjectScope WithAdditionId(Guid? additionId = null) => this with { AdditionId = additionId };
	/// <summary>
	/// Nested with expression: it copies Project with the new status, then copies the scope around
	/// that new project.
	/// </summary>
	public ConnectedProjectScope WithProjectStatus(GeminiConnectedProjectStatus status) =>
		this with { Project = Project with { GeminiConnectedProjectStatus = status } };

	public ConnectedContract Contract(Guid contractId, GeminiConnectedContractStatus status) => new(this, contractId, status);
}

public readonly record struct ConnectedContract(
	ConnectedProjectScope Scope,
	Guid ContractId,
	GeminiConnectedContractStatus Status)
{
	public Guid ProjectId => Scope.ProjectId;
	public Guid? AdditionId => Scope.AdditionId;

	public ConnectedContract WithStatus(GeminiConnectedContractStatus status) => this with { Status = status };
}
