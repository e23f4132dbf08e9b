using MediatR;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Statistics.Query;

/// <summary>
/// MediatR request taking the full Project entity, answered with ProjectBoardStatistics.
/// </summary>
public record GetProjectBoardStatistics(Project Project) : IRequest<ProjectBoardStatistics>;
