using Medallion.Threading.SqlServer;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Database;

/// <summary>
/// Locks on the one database the application is connected to, so callers give only the lock name.
/// </summary>
public class SingleSqlServerDistributedLockFactory : ISingleSqlServerDistributedLockFactory
{
    private readonly ISqlServerInfo _sqlServerInfo;

    public SingleSqlServerDistributedLockFactory(ISqlServerInfo sqlServerInfo)
    {
        _sqlServerInfo = sqlServerInfo;
    }

    public Medallion.Threading.IDistributedLock Create(string name)
    {
        return new SqlDistributedLock(name, _sqlServerInfo.GetConnectionString(), b => b.KeepaliveCadence(TimeSpan.FromMinutes(5)));
    }
}
