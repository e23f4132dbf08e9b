/*
 * Looks up a zip code row by its Zip value through a request that implements ICacheable, with a
 * key derived from the code.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Customer.Query;

public class GetCachedZipCode : IRequest<ZipCode?>, ICacheable
{
    public GetCachedZipCode(string code)
    {
        // Gives one key per code; for example, code "1234" gives "GetCachedZipCode_1234".
        Key = $"GetCachedZipCode_{code}";
        Code = code;
    }

    public string Key { get; }

    public string Code { get; }
}

public class GetCachedZipCodeHandler : IRequestHandler<GetCachedZipCode, ZipCode?>
{
    private readonly IApplicationDbContext _db;

    public GetCachedZipCodeHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<ZipCode?> Handle(GetCachedZipCode request, CancellationToken cancel)
    {
        // A null or empty code returns null without a query. Otherwise the result is the first row
        // whose Zip equals the code, or null.
        if (!string.IsNullOrEmpty(request.Code))
        {
            return _db.ZipCode.Where(c => c.Zip == request.Code).FirstOrDefaultAsync(cancel);
        }

        return Task.FromResult<ZipCode?>(null);
    }
}
