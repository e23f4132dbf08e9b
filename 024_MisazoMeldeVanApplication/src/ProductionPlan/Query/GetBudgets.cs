/*
 * MediatR request that carries a project id and a plan id and is answered with a list of budget
 * entities.
 */
using System;
using System.Collections.Generic;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.ProductionPlan.Query;

public record GetBudgets(Guid ProjectId, Guid PlanId) : IRequest<List<Misazo.MeldeVan.Domain.Entities.Budget>>;
