/*
 * Reads the company record. GetCompany returns the whole first Company row, and GetCompanyName
 * selects only its Name column. Neither query orders rows, so with several companies the row
 * returned is whichever the database yields first; with none, both handlers complete with null.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Customer.Query;

public record GetCompany : IRequest<Company>;

public class GetCompanyHandler : IRequestHandler<GetCompany, Company>
{
    private readonly IApplicationDbContext _db;

    public GetCompanyHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<Company?> Handle(GetCompany request, CancellationToken cancel)
    {
        return _db.Company.FirstOrDefaultAsync(cancel);
    }
}

public record GetCompanyName : IRequest<string?>;

public class GetCompanyNameHandler : IRequestHandler<GetCompanyName, string?>
{
    private readonly IApplicationDbContext _db;

    public GetCompanyNameHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<string?> Handle(GetCompanyName request, CancellationToken cancel)
    {
        return _db.Company.Select(c => c.Name)
                  .FirstOrDefaultAsync(cancel);
    }
}
