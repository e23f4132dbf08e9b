/*
 * Declares a MediatR request carrying a project id and an optional addition id, null by default,
 * that expects a Boolean answer.
 */
namespace Misazo.MeldeVan.Application.Budget.Query
{
    using System;
    using MediatR;
    using Domain.Entities;
    using Abstractions.Data;
    using Microsoft.EntityFrameworkCore;
    using LazyCache;
    using Abstractions;
    using static Expressions.PredicateBuilder;

    public record IsBudgetCostLocked(Guid ProjectId, Guid? AdditionId = null) : IRequest<Boolean>;
}
