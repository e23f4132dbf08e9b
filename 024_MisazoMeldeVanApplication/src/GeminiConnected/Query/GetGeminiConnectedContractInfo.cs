/*
 * A MediatR query, keyed by a project id and an optional addition id, whose response carries the
 * Gemini-connected project and contract statuses and, optionally, the master project's name and
 * number.
 */
using MediatR;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

public record GetGeminiConnectedContractInfo(Guid ProjectId, Guid? AdditionId = null) : IRequest<GeminiConnectedContractInfo>;

public record GeminiConnectedContractInfo(
    Guid? GeminiConnectedProjectId,
    GeminiConnectedProjectStatus ProjectStatus,
    GeminiConnectedContractStatus ContractStatus,
    MasterProjectMetadata? MasterProject = null)
{
    /// <summary>
    /// MasterProject defaults to null when omitted, so this is false unless it is passed.
    /// </summary>
    public bool HasMasterProject => MasterProject != null;
    /// <summary>
    /// Every other project status gives false, whatever ContractStatus holds.
    /// </summary>
    public bool IsGeminiConnected => 
        ProjectStatus is GeminiConnectedProjectStatus.ConnectedOnCreation or GeminiConnectedProjectStatus.MergedAfterCreation;
}

public record MasterProjectMetadata(string? ProjectName, string? ProjectNumber);
