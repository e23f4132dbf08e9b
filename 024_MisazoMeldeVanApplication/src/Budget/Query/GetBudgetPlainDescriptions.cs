/*
 * Looks up the plain-text descriptions linked to one project's budget rows and returns them keyed
 * by each description text's id. This is a MediatR query that the handler answers directly from
 * the database context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// A null AdditionId matches only rows with no addition, because the handler compares the two
/// values directly.
/// </summary>
public record GetBudgetPlainDescriptions(
    Guid ProjectId,
    Guid? AdditionId
) : IRequest<Dictionary<Guid, string>>;

public class GetBudgetPlainDescriptionsHandler : IRequestHandler<GetBudgetPlainDescriptions, Dictionary<Guid, string>> {
    private readonly IApplicationDbContext _db;

    public GetBudgetPlainDescriptionsHandler(IApplicationDbContext db) {
        _db = db;
    }

    public Task<Dictionary<Guid, string>> Handle(GetBudgetPlainDescriptions request, CancellationToken cancel) {
        // Filtering on DescriptionTextId lets the projection dereference DescriptionText. If two
        // rows share one description text, ToDictionaryAsync throws on the duplicate key.
        return _db.Budget
            .Where(c =>
                c.ProjectId == request.ProjectId &&
                c.AdditionId == request.AdditionId &&
                c.DescriptionTextId != null)
            .Select(c => new { Id = c.DescriptionText!.Id, Plain = c.DescriptionText.Plain })
            .ToDictionaryAsync(c => c.Id, c => c.Plain, cancel);
    }
}
