/*
 * Loads all UserDefinedField rows in a single query, with no filter.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.UserDefinedSchema.Query;

public record GetUserDefinedFields() : IRequest<List<UserDefinedField>>;

public class GetUserDefinedFieldsHandler(IApplicationDbContext db) : IRequestHandler<GetUserDefinedFields, List<UserDefinedField>>
{
    /// <summary>
    /// The query has no OrderBy, so callers should not rely on the list order.
    /// </summary>
    public Task<List<UserDefinedField>> Handle(GetUserDefinedFields request, CancellationToken cancel)
        => db.UserDefinedField.ToListAsync(cancel);
}
