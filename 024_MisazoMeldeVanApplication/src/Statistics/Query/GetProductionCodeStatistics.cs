/*
 * MediatR request whose response is a list of production code statistics for the project
 * identified by ProjectId.
 */
using MediatR;
using Misazo.MeldeVan.Application.Statistics.Models;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public record GetProductionCodeStatistics(Guid ProjectId) : IRequest<List<ProductionCodeStatistics>>;
