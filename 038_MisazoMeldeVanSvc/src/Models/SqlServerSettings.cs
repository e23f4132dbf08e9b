/*
 * Splits a SQL Server connection string into editable fields and joins them back. The constructor
 * parses the string through SqlConnectionStringBuilder, and Initialize copies the parsed values
 * out. ToString builds a fresh connection string from the current fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Models;

public class SqlServerSettings
{
    public SqlServerSettings(string connectionString = null)
    {
        SqlConnectionStringBuilder sb;

        // With no connection string the fields default to Windows integrated security. A given
        // string keeps its own setting, and SqlConnectionStringBuilder throws on a malformed one.
        if (string.IsNullOrEmpty(connectionString))
        {
            sb = new SqlConnectionStringBuilder
            {
                MultipleActiveResultSets = true,
                IntegratedSecurity = true
            };
        }
        else
        {
            sb = new SqlConnectionStringBuilder(connectionString)
            {
                MultipleActiveResultSets = true
            };
        }

        Initialize(sb);
    }
    
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorServerRequired))]
    public string Server { get; set; }
    
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorDatabaseRequired))]
    public string Database { get; set; }
    
    public bool TrustedConnection { get; set; }
    
    public bool EncryptConnection { get; set; }
    
    public bool TrustServerCertificate { get; set; }
    
    public string UserId { get; set; }
    
    public string Password { get; set; }

    /// <summary>
    /// Joins the non-empty parts with a backslash. For example, Server srv and Database db give
    /// srv\db, and an empty Database gives just srv.
    /// </summary>
    public string DbFullName
    {
        get
        {
            var elements = new[] {Server, Database}.Where(c => !string.IsNullOrEmpty(c));
            return string.Join('\\', elements);
        }
    }
    
    /// <summary>
    /// An empty Server, Database, UserId or Password is left out of the result. The three flags are
    /// always written, and multiple active result sets are always turned on.
    /// </summary>
    public override string ToString()
    {
        var sb = new SqlConnectionStringBuilder { MultipleActiveResultSets = true };
        if (!string.IsNullOrEmpty(Server)) sb.DataSource = Server;
        if (!string.IsNullOrEmpty(Database)) sb.InitialCatalog = Database;
        sb.IntegratedSecurity = TrustedConnection;
        sb.Encrypt = EncryptConnection;
        sb.TrustServerCertificate = TrustServerCertificate;
        if (!string.IsNullOrEmpty(UserId)) sb.UserID = UserId;
        if (!string.IsNullOrEmpty(Password)) sb.Password = Password;

        return sb.ToString();
    }

    private void Initialize(SqlConnectionStringBuilder sb)
    {
        Server = sb.DataSource;
        Database = sb.InitialCatalog;
        TrustedConnection = sb.IntegratedSecurity;
        EncryptConnection = sb.Encrypt;
        TrustServerCertificate = sb.TrustServerCertificate;
        UserId = sb.UserID;
        Password = sb.Password;
    }
}
