/*
 * Returns the options a context was configured with by resolving IDbContextOptions from the
 * context's internal services and casting it to DbContextOptions.
 */
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Misazo.MeldeVan.EntityFramework.Extensions;

public static class DbContextExtensions
{
    public static DbContextOptions GetOptions(this DbContext context)
        => (DbContextOptions)context.GetService<IDbContextOptions>();
}
