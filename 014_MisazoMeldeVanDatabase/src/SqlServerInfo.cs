/*
 * Describes a SQL Server target whose connection string is held as a read-only SecureString. Each
 * getter decodes that string and parses it again, so every derived value reflects the current
 * string. GetConnectionString adds Encrypt=false when no Encrypt key is present. The name
 * properties and the equality check build on it. Static helpers create integrated-security targets
 * and give them a time-ordered Id.
 */
using System.Data.Common;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Database;

public class SqlServerInfo : ISqlServerInfo
{
    public SqlServerInfo(SecureString connectionString)
    {
        ConnectionString = connectionString;
    }

    /// <summary>
    /// A null or empty string is replaced by one with integrated security, MARS, pooling and
    /// Encrypt=false, but with no server or database.
    /// </summary>
    public SqlServerInfo(string connectionString = null)
    {
        if (string.IsNullOrEmpty(connectionString))
        {
            connectionString = new SqlConnectionStringBuilder
                { MultipleActiveResultSets = true, Pooling = true, IntegratedSecurity = true, Encrypt = false }
                .ToString();
        }

        SetConnectionString(connectionString);
    }

    public Guid Id { get; init; }

    public string Alias { get; set; }

    public SecureString ConnectionString { get; private set; }

    public string Name
    {
        get
        {
            // A blank or whitespace alias falls back to the server-and-database name.
            if (string.IsNullOrWhiteSpace(Alias))
            {
                return GetFullName();
            }

            return Alias;
        }
    }


    public string FullName => GetFullName();

    public string DatabaseName => GetConnectionStringBuilder().InitialCatalog;

    /// <summary>
    /// The SecureString is made read-only, so changing the string always builds a new instance.
    /// </summary>
    public void SetConnectionString(string connectionString)
    {
        ConnectionString = ToSecureString(connectionString);
    }

    public SqlConnectionStringBuilder GetConnectionStringBuilder()
    {
        return new SqlConnectionStringBuilder(GetConnectionString());
    }

    public string GetConnectionString()
    {
        var connectionString = ToInsecureString(ConnectionString);

        // Already contain Encrypt
        if (new DbConnectionStringBuilder { ConnectionString = connectionString }.ContainsKey("Encrypt"))
            return connectionString;

        return new SqlConnectionStringBuilder(connectionString)
        {
            Encrypt = false
        }.ToString();
    }

    /// <summary>
    /// Joins DataSource and InitialCatalog with a backslash and skips empty parts. For example,
    /// "srv" and "MeldeVan" give "srv\MeldeVan", and "srv" with no catalog gives "srv".
    /// </summary>
    private string GetFullName()
    {
        var builder = GetConnectionStringBuilder();
        var parts = new[] { builder.DataSource, builder.InitialCatalog };
        var nonEmpty = parts.Where(c => !string.IsNullOrEmpty(c));
        return string.Join("\\", nonEmpty);
    }

    /// <summary>
    /// The constructors leave Id as Guid.Empty. Here it is set to a version-7 GUID, which sorts by
    /// creation time.
    /// </summary>
    public static ISqlServerInfo WithDatabaseName(string databaseName)
    {
        var builder = new SqlConnectionStringBuilder() { InitialCatalog = databaseName, IntegratedSecurity = true };

        return new SqlServerInfo(builder.ToString())
        {
            Id = Guid.CreateVersion7()
        };
    }

    public static ISqlServerInfo WithDefaultDatabaseName()
    {
        return WithDatabaseName("MeldeVan");
    }

    private static SecureString ToSecureString(string input)
    {
        var secureString = new SecureString();
        foreach (var c in input)
            secureString.AppendChar(c);

        secureString.MakeReadOnly();
        return secureString;
    }

    private static string ToInsecureString(SecureString input)
    {
        var returnValue = string.Empty;
        // A null SecureString decodes to an empty string.
        if (input == null) return returnValue;
        var ptr = Marshal.SecureStringToBSTR(input);
        try
        {
            returnValue = Marshal.PtrToStringBSTR(ptr);
        }
        finally
        {
            // The unmanaged BSTR copy is zeroed and freed even if the conversion throws.
            Marshal.ZeroFreeBSTR(ptr);
        }

        return returnValue;
    }

    /// <summary>
    /// Both sides go through GetConnectionString, so Encrypt is normalized on both. Each key this
    /// builder reports must also exist in the other builder with an equal value. The first missing
    /// key or differing value returns false.
    /// </summary>
    public bool ConnectionStringEqualsTo(ISqlServerInfo server)
    {
        var builder = GetConnectionStringBuilder();
        var serverBuilder = server.GetConnectionStringBuilder();
        foreach (var key in builder.Keys.OfType<string>().ToList())
        {
            if (!builder.TryGetValue(key, out var value) ||
                !serverBuilder.TryGetValue(key, out var serverValue) ||
                !Equals(value, serverValue))
                return false;
        }

        return true;
    }
}
