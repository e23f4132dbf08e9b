/*
 * Request carrying a project id and a budget filter expression, answered with string arrays keyed
 * by BudgetRelation.
 */
using System.Linq.Expressions;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetInvolvedPosts(Guid ProjectId, Expression<Func<Domain.Entities.Budget, bool>> Predicate)
    : IRequest<Dictionary<BudgetRelation, string[]>>;
