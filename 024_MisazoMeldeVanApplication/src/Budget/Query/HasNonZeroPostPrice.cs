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
    /// Request carrying a project and an optional addition.
    /// </summary>
    public record HasNonZeroPostPrice(
        Guid ProjectId,
        Guid? AdditionId) : IRequest<Boolean>;

    public class HasNonZeroPostPriceHandler(IApplicationDbContext db) : IRequestHandler<HasNonZeroPostPrice, Boolean>
    {
        /// <summary>
        /// True when a post of the project's budget (or of the addition's) has a price.
        /// </summary>
        public Task<Boolean> Handle(HasNonZeroPostPrice request, CancellationToken cancel)
            => db.Budget.AnyAsync(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId && c.PostPrice != 0, cancel);
    }

}
