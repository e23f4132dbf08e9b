/*
 * Contract exposing a delegate that builds a TContext from its typed options.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.EntityFramework;

public interface IDbContextFactorySource<TContext> where TContext : DbContext
{
    Func<DbContextOptions<TContext>, TContext> Factory { get; }
}
