/*
 * Creates named SQL Server distributed locks bound to a given connection string.
 */
using Medallion.Threading.SqlServer;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Database;

public class SqlServerDistributedLockFactory : ISqlServerDistributedLockFactory
{
    public Medallion.Threading.IDistributedLock Create(string name, string connectionString)
    {
        // The held lock connection gets a keepalive every five minutes.
        return new SqlDistributedLock(name, connectionString, b => b.KeepaliveCadence(TimeSpan.FromMinutes(5)));
    }
}
