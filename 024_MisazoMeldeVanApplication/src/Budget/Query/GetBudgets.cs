/*
 * A query request that carries a project id and an optional addition id and is answered with a
 * list of budgets.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetBudgets(Guid ProjectId, Guid? AdditionId) : IRequest<List<Domain.Entities.Budget>>;
