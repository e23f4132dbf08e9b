/*
 * Defines a parameterless MediatR request and its handler, which projects the first row of the
 * Company set into a Models.Company with logo, contact, registry, footer, address and logo
 * alignment fields. The projection runs as an EF Core query. The task yields null when the set has
 * no rows. The report handlers below call this handler directly to fill their Company field.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dapper;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Application.Reports.Query;

public record GetCompany() : IRequest<Models.Company>;
public class GetCompanyHandler : IRequestHandler<GetCompany, Models.Company>
{
    private readonly IApplicationDbContext _db;


    public GetCompanyHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// The EF Core task is returned without awaiting, so the cancellation token reaches the
    /// database query itself.
    /// </summary>
    public Task<Models.Company> Handle(GetCompany request, CancellationToken cancel)
    {
        return _db.Company
            .Select(p => new Models.Company
            {
                Logo = p.Logo,
                Name = p.Name,
                Email = p.Email,
                Phone = p.Phone,
                Url = p.Url,
                RegistryNumber = p.RegistryNumber,
                Footer = p.Footer,
                Address = p.Address,
                Zip = p.Zip,
                Place = p.Place,
                LogoAlignment = p.LogoAlignment
            }).FirstOrDefaultAsync(cancel);
    }
}
