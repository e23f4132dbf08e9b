/*
 * Copies existing options into a new DbContextOptions<TContext> whose relational extension uses a
 * given DbConnection instead of a connection string.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Misazo.MeldeVan.EntityFramework.Extensions;

public static class DbContextOptionsExtensions
{
    public static DbContextOptions<TContext> WithConnection<TContext>(this DbContextOptions options, DbConnection connection) where TContext : DbContext
    {
        var relationalOptions = RelationalOptionsExtension.Extract(options);
        // Extract yields null when no relational provider extension is present; such options are
        // rejected.
        if (relationalOptions is null)
        {
            throw new InvalidOperationException(RelationalStrings.RelationalNotInUse);
        }

        // The connection string is cleared before the connection is set, so the copy carries only
        // the connection.
        var newRelationalOptions = relationalOptions.WithConnectionString(null).WithConnection(connection);

        // Only the matched extension is swapped out; every other extension is kept in its original
        // order.
        var extensions = options.Extensions.Select(@extension => EqualityComparer<IDbContextOptionsExtension>.Default.Equals(@extension, relationalOptions) ? newRelationalOptions : @extension).ToArray();

        // A fresh builder typed for TContext is used, so the result's type argument can differ
        // from that of the input options.
        var optionsBuilder = new DbContextOptionsBuilder<TContext>();
        foreach (var extension in extensions)
        {
            ((IDbContextOptionsBuilderInfrastructure)optionsBuilder).AddOrUpdateExtension(extension);
        }

        return optionsBuilder.Options;
    }
}
