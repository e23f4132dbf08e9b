using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.WebApplication.Data;

namespace Misazo.MeldeVan.Svc.Data;

/// <summary>
/// The REST API's context over the customer database that the request's API key selects
/// (see ApiDbContextFactoryResolver). It is the application context with the API's narrower view.
/// </summary>
public class ApiDbContext : DataContext, IApiDbContext
{
    public ApiDbContext(DbContextOptions options)
        : base(options)
    {
    }
}
