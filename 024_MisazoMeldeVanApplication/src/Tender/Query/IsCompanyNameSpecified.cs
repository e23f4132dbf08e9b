/*
 * Reports whether any company record has a non-empty name; a whitespace-only name still counts,
 * and an empty company table gives false.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Query;
public record IsCompanyNameSpecified() : IRequest<bool>;

public class IsCompanyNameSpecifiedHandler(IApplicationDbContext db) : IRequestHandler<IsCompanyNameSpecified, bool>
{
    public Task<bool> Handle(IsCompanyNameSpecified request, CancellationToken cancel)
        => db.Company.AnyAsync(c => !string.IsNullOrEmpty(c.Name), cancel);
}
