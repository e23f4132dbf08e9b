using MediatR;

using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Query;

/// <summary>
/// MediatR query; its handler returns ProductionPlanReport built from Plans, optionally only each
/// plan's first row.
/// </summary>
public record GetProductionPlanReport(List<ProductionPlan> Plans, bool PrintOnlyFirstRow) : IRequest<ProductionPlanReport>;
