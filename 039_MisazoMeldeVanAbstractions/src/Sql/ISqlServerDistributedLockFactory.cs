using Medallion.Threading;

namespace Misazo.MeldeVan.Abstractions.Sql;

/// <summary>
/// Creates a named distributed lock held on the SQL Server given by the connection string.
/// </summary>
public interface ISqlServerDistributedLockFactory
{
    IDistributedLock Create(string name, string connectionString);
}

/// <summary>
/// Creates a named distributed lock on the program's own database.
/// </summary>
public interface ISingleSqlServerDistributedLockFactory
{
    IDistributedLock Create(string name);
}
