/*
 * Request record carrying a project id and the option flags for a ResourceStatsReport, which is
 * the result type MediatR expects for this request.
 */
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Reports.Query;

public record GetResourceStatsReport(Guid ProjectId) : IRequest<ResourceStatsReport>
{
    public bool PrintDate { get; init; }

    public string? SubTitle { get; init; }

    public bool Own { get; init; }

    public bool Subcontractor { get; init; }

    bool includeBudget;

    /// <summary>
    /// Unlike the init-only options above, this has a plain setter, so it can change after
    /// construction.
    /// </summary>
    public bool IncludeBudget
    {
        get => includeBudget;
        set => includeBudget = value;
    }

    /// <summary>
    /// No initializer, so this stays null until assigned.
    /// </summary>
    List<StatResource> statResources;

    public List<StatResource> StatResources
    {
        get => statResources;
        set => statResources = value;
    }
}
