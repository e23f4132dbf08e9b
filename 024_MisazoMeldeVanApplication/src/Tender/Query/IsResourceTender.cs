/*
 * Checks whether the tender with the given id is of the Resource type; an unknown id gives false
 * rather than an error.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Tender.Query;
public record IsResourceTender(Guid TenderId) : IRequest<bool>;

public class IsResourceTenderHandler(IApplicationDbContext db) : IRequestHandler<IsResourceTender, bool>
{
    public Task<bool> Handle(IsResourceTender request, CancellationToken cancel)
        => db.Tender.AnyAsync(c => c.Id == request.TenderId && c.TenderType == TenderType.Resource, cancel);
}
