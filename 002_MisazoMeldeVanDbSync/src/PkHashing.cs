using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using Dapper;

namespace Misazo.MeldeVan.DbSync
{
  /// <summary>
  /// Helper class for obtaining the <see cref="DbConnection"/> collation
  /// </summary>
  public static class DbCollation
  {
    /// <summary>
    /// Gets the collation for the database
    /// </summary>
    /// <param name="connection">The connection to database</param>
    /// <returns>The collation</returns>
    public static string Get(DbConnection connection)
    {
      // The cache key is the full connection string, so each distinct string queries the server
      // once.
      if (!Collations.TryGetValue(connection.ConnectionString, out var collation))
      {
        collation = connection.QueryFirstOrDefault<string>(
          @"SELECT DATABASEPROPERTYEX(@Database, 'Collation')",
          new { connection.Database });
        // A concurrent caller may have added the same key already; TryAdd then leaves the first
        // value in place.
        Collations.TryAdd(connection.ConnectionString, collation);
      }

      return collation;
    }

    private static readonly ConcurrentDictionary<string, string> Collations = new();
  }

  public abstract class SyncAdapterShared
  {
    protected SyncAdapterShared()
    {
    }

    protected static readonly HashSet<string> CollationTypes = new HashSet<string>
      { "NCHAR", "NVARCHAR", "NTEXT", "CHAR", "VARCHAR", "TEXT" };
  }
}
