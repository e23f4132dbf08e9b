/*
 * A MediatR request carrying read-only production plans, answered with a ProductionPlanReport.
 */
using System.Collections.Generic;
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query; 

public record GetProductionPlanResourceReport(List<IReadonlyProductionPlan> Plans)
    : IRequest<ProductionPlanReport>;
