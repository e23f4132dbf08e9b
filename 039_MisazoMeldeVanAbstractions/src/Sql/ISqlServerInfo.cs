using System.Security;
using Microsoft.Data.SqlClient;

namespace Misazo.MeldeVan.Abstractions.Sql;

/// <summary>
/// A SQL Server connection known to the program; implemented by Misazo.MeldeVan.Database.SqlServerInfo.
/// </summary>
public interface ISqlServerInfo
{
    Guid Id { get; }
    string Alias { get; set; }
    SecureString ConnectionString { get; }
    string Name { get; }
    string FullName { get; }
    string DatabaseName { get; }
    void SetConnectionString(string connectionString);
    SqlConnectionStringBuilder GetConnectionStringBuilder();
    string GetConnectionString();
    bool ConnectionStringEqualsTo(ISqlServerInfo server);
}
