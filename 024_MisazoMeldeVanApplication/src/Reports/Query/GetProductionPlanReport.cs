/*
 * MediatR request carrying production plans and a PrintOnlyFirstRow flag, answered with a
 * ProductionPlanReport.
 */
using MediatR;

using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetProductionPlanReport(List<ProductionPlan> Plans, bool PrintOnlyFirstRow) : IRequest<ProductionPlanReport>;
