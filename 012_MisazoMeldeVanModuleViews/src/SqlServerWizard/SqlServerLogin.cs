/*
 * Holds the editable fields of a SQL Server login form and converts them to and from a connection
 * string. The constructor reads the builder obtained from the given ISqlServerInfo into the
 * properties. GetConnectionString writes the properties back onto that same builder through
 * ApplyTo and then serializes it. GetSqlServerInfo stores the result in the original
 * ISqlServerInfo instance, so the object passed in is the one handed back, updated.
 */
using System.Collections.Generic;
using System.Data.Common;
using Misazo.MeldeVan.Abstractions.Sql;
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.Common;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

public class SqlServerLogin : ChangeTrackingEntity
{
    private readonly ISqlServerInfo _sqlServerInfo;
    /// <summary>
    /// Shared by the constructor and GetConnectionString, so any key that ApplyTo does not touch
    /// keeps the value it had in the source connection string.
    /// </summary>
    private readonly SqlConnectionStringBuilder _connectionBuilder;
    private AuthenticationMethod _authentication;
    private string? _databaseName;
    private bool _encrypt;
    private string? _instanceName;
    private string? _password;

    private bool _trustServerCertificate;
    private string? _username;

    public SqlServerLogin(ISqlServerInfo sqlServerInfo)
    {
        _sqlServerInfo = sqlServerInfo;
        _connectionBuilder = sqlServerInfo.GetConnectionStringBuilder();


        InstanceName = _connectionBuilder.DataSource;
        DatabaseName = _connectionBuilder.InitialCatalog;
        Username = _connectionBuilder.UserID;
        Password = _connectionBuilder.Password;

        TrustServerCertificate = _connectionBuilder.TrustServerCertificate;
        Encrypt = _connectionBuilder.Encrypt;

        // Integrated security takes precedence over the Authentication keyword. For example, a
        // string with Integrated Security=True and Authentication=ActiveDirectoryDefault is read
        // as Windows authentication. Any other Authentication value, including none, falls through
        // to SQL Server authentication.
        if (_connectionBuilder.IntegratedSecurity)
        {
            Authentication = AuthenticationMethod.WindowsAuthentication;
        }
        else
        {
            if (_connectionBuilder.Authentication == SqlAuthenticationMethod.ActiveDirectoryDefault)
            {
                Authentication = AuthenticationMethod.MicrosoftEntraIdAuthentication;
            }
            else
            {
                Authentication = AuthenticationMethod.SqlServerAuthentication;
            };
        }
    }

    public string? InstanceName
    {
        get => _instanceName;
        set => SetField(ref _instanceName, value);
    }


    public string? DatabaseName
    {
        get => _databaseName;
        set => SetField(ref _databaseName, value);
    }


    public AuthenticationMethod Authentication
    {
        get => _authentication;
        set => SetField(ref _authentication, value);
    }


    public string? Username
    {
        get => _username;
        set => SetField(ref _username, value);
    }


    public string? Password
    {
        get => _password;
        set => SetField(ref _password, value);
    }


    public bool Encrypt
    {
        get => _encrypt;
        set => SetField(ref _encrypt, value);
    }


    public bool TrustServerCertificate
    {
        get => _trustServerCertificate;
        set => SetField(ref _trustServerCertificate, value);
    }


    /// <summary>
    /// Mutates the builder in place, so each call overwrites the previous values. A null instance
    /// or database name is written as an empty string, so no old value is left behind.
    /// </summary>
    private void ApplyTo(SqlConnectionStringBuilder builder)
    {
        builder.DataSource = InstanceName ?? string.Empty;
        builder.InitialCatalog = DatabaseName ?? string.Empty;

        builder.Encrypt = Encrypt;
        builder.TrustServerCertificate = TrustServerCertificate;

        // Each branch removes the keys the chosen method does not use. Switching from SQL Server
        // to Windows authentication therefore drops the stored User ID and Password rather than
        // sending them alongside Integrated Security.
        switch (Authentication)
        {
            case AuthenticationMethod.WindowsAuthentication:
                builder.IntegratedSecurity = true;
                builder.Remove("User ID");
                builder.Remove("Password");
                builder.Remove("Authentication");
                break;
            case AuthenticationMethod.SqlServerAuthentication:
                builder.IntegratedSecurity = false;
                builder.UserID = Username ?? string.Empty;
                builder.Password = Password ?? string.Empty;
                builder.Remove("Authentication");
                break;
            case AuthenticationMethod.MicrosoftEntraIdAuthentication:
                builder.IntegratedSecurity = false;
                builder.Remove("User ID");
                builder.Remove("Password");
                builder.Authentication = SqlAuthenticationMethod.ActiveDirectoryDefault;
                break;
        }
    }


    public string GetConnectionString()
    {
        ApplyTo(_connectionBuilder);
        return _connectionBuilder.ToString();
    }


    public ISqlServerInfo GetSqlServerInfo()
    {
        // Writes the rebuilt string into the same instance received by the constructor and returns
        // it, so any caller holding that reference sees the change too.
        _sqlServerInfo.SetConnectionString(GetConnectionString());
        return _sqlServerInfo;
    }
}
