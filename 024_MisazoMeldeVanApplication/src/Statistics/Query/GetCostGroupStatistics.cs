/*
 * Declares a request for one project's list of cost group statistics.
 */
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public record GetCostGroupStatistics(Guid ProjectId) : IRequest<List<StatCostGroup>>;
