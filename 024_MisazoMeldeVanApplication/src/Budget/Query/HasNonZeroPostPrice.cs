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

    /// <summary>
    /// Request carrying a project and an optional addition; its handler is not defined in this
    /// file.
    /// </summary>
    public record HasNonZeroPostPrice(
        Guid ProjectId,
        Guid? AdditionId) : IRequest<Boolean>;

}
