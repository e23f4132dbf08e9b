/*
 * Fetches one FeeCode by Id: the request carries the Id, and the handler queries the context's
 * FeeCode set for the matching row.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public record GetFeeCodeById(Guid FeeCodeId) : IRequest<FeeCode>;

public class GetFeeCodeByIdHandler(IApplicationDbContext db) : IRequestHandler<GetFeeCodeById, FeeCode>
{
    /// <summary>
    /// SingleAsync throws when no row or several rows match, so this never returns null.
    /// </summary>
    public Task<FeeCode> Handle(GetFeeCodeById request, CancellationToken cancel)
        => db.FeeCode.SingleAsync(c => c.Id == request.FeeCodeId, cancel);
}
