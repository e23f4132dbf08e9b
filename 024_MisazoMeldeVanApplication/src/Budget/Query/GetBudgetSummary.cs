/*
 * A MediatR request for the budget summary of one project.
 */
using Mapster;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetBudgetSummary(Guid ProjectId) : IRequest<BudgetSummary>;
