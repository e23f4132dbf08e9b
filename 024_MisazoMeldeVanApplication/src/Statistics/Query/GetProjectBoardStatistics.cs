/*
 * MediatR request carrying a Project, which its handler answers with a ProjectBoardStatistics
 * result.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.Statistics.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetProjectBoardStatistics(Project Project) : IRequest<ProjectBoardStatistics>;
