/*
 * Holds application settings loaded from and saved to a JSON file, and keeps SQL Server connection
 * strings encrypted with Windows DPAPI for the current user. The constructor first reads the file
 * into this instance. It then moves servers from the obsolete per-user lists into Servers, keeping
 * the most recently accessed entry for each connection string, and replaces three older license
 * service addresses with a newer one. GetOrCreate places the file in a given folder and writes it
 * on first use. Read and Write share a static lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Mapster;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Infrastructure.Lic;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Infrastructure.Settings;

public class MeldeVanSettings : IMeldeVanSettings, IConnectionSettings
{
    public MeldeVanSettings(string fileName, IJsonSerializer jsonSerializer)
    {
        ArgumentNullException.ThrowIfNull(fileName);

        _file = fileName;
        _jsonSerializer = jsonSerializer;
        // Read copies the file's values onto this instance first, so the migration below sees the
        // stored Users and License.
        Read();

        // Any exception during migration is ignored and construction continues.
        try
        {
            // Servers from all users are grouped by decrypted connection string, and each group
            // keeps its latest Accessed entry, with null sorting first. For example, entries
            // accessed at 09:00 and 10:00 keep the 10:00 one. Entries that fail to decrypt have no
            // string and are dropped. Survivors are appended to any servers already read from the
            // file.
            foreach (var item in Users
                .Where(c => c.Servers != null)
                .SelectMany(c => c.Servers
                    .Where(e => e != null)
                    .Select(e => new { Server = e, ConnectionString = e.ToSqlServerInfo()?.FullName })
                )
                .Where(c => !string.IsNullOrEmpty(c.ConnectionString))
                .GroupBy(c => c.ConnectionString)
                .Select(c => c.OrderBy(e => e.Server.Accessed).Last())
                .ToList())
            {
                Servers.Add(item.Server);
            }
        }
        catch
        {
            // ignore
        }

        if (License is not null)
        {
            // The comparison ignores case, and any other service value is left unchanged.
            if (string.Equals(License.Service, "http://203.0.113.10:888/Service.asmx", StringComparison.OrdinalIgnoreCase)
                || string.Equals(License.Service, "http://license-legacy.example:888/Service.asmx", StringComparison.OrdinalIgnoreCase)
                || string.Equals(License.Service, "http://license-service.example:888/Service.asmx", StringComparison.OrdinalIgnoreCase))
            {
                License.Service = "https://license-function.example/api/ValidateLicenseFunction";
            }
        }
    }
    
    /// <summary>
    /// Reads appsettings.json from the current working directory using a NoOpJsonSerializer.
    /// </summary>
    public MeldeVanSettings()
        : this("appsettings.json", new NoOpJsonSerializer())
    {
    }

    /// <summary>
    /// A fresh value is created for each instance, and Read overwrites it when the file holds one.
    /// </summary>
    public Guid AppId { get; set; } = Guid.CreateVersion7();

    [Obsolete]
    public List<User> Users { get; set; } = [];

    public List<Server> Servers { get; set; } = [];

    public string AcceptedAppVersion { get; set; } = "5.0.1710.2209";

    public AppEnvironment Environment { get; set; } = AppEnvironment.Prod;

    /// <summary>
    /// Serialized under the JSON name "Licence", although the property is spelled License.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("Licence")]
    public License License { get; set; }

    public bool SendErrorReports { get; set; } = true;

    public bool SendUsageStatistics { get; set; } = true;

    public Guid? LastSignedInTenantId { get; set; }

    public string LastSignedInUsername { get; set; }

    public string ProjectXmlImportFolder { get; set; }

    public string ProjectXmlExportFolder { get; set; }

    public string DocumentAdditionFolder { get; set; }

    /// <summary>
    /// Serialized as "DocumentCorrectionFolder".
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName($"DocumentCorrectionFolder")]
    public string DocumentMeasurementFolder { get; set; }

    public string DocumentProjectFolder { get; set; }

    public string DocumentAccompanyLetterFolder { get; set; }

    public string DocumentOutgoingInvoiceFolder { get; set; }

    public string DocumentSmallProjectFolder { get; set; }

    public string DocumentSubcontractorFolder { get; set; }

    public string DocumentTenderFolder { get; set; }

    public string DocumentIncomingInvoiceFolder { get; set; }

    public string Culture { get; set; } = "nb-NO";

    public HighDpiMode DpiMode { get; set; } = HighDpiMode.System;

    /// <summary>
    /// Always false, so serializers that honor the ShouldSerialize naming convention leave Users
    /// out when writing.
    /// </summary>
    public bool ShouldSerializeUsers()
    {
        return false;
    }

    public bool ShouldSerializeServers()
    {
        // Leaves Servers out when it is null or empty, for serializers that honor this convention.
        return Servers is { Count: > 0 };
    }

    private static readonly Lock FileLock = new();

    private void Read()
    {
        if (!File.Exists(_file))
        {
            return;
        }

        // The static lock serializes reads and writes across all instances in the process, and
        // FileShare.None blocks other openers while the stream is open.
        using var _ = FileLock.EnterScope();
        using var stream = new FileStream(_file, FileMode.Open, FileAccess.Read, FileShare.None);
        if (_jsonSerializer.TryDeserialize<MeldeVanSettings>(stream) is (true, var settings))
        {
            // Mapster copies the deserialized values onto this instance. If deserialization fails,
            // the defaults remain.
            settings.Adapt(this);
        }
    }

    public void Write()
    {
        using var _ = FileLock.EnterScope();
        // FileMode.Create truncates any existing file, so the whole object is rewritten.
        using var stream = new FileStream(_file, FileMode.Create, FileAccess.Write, FileShare.None);
        _jsonSerializer.Serialize(stream, this);
    }

    public List<ISqlServerInfo> GetSqlServers()
    {
        // Servers whose bytes cannot be decrypted give null and are left out of the list.
        return Servers
            .Select(c => c.ToSqlServerInfo())
            .Where(c => c is not null)
            .ToList<ISqlServerInfo>();
    }

    public Server AddOrUpdateServer(ISqlServerInfo serverInfo)
    {
        // update or create server
        var server = Servers.FirstOrDefault(c => c.Id == serverInfo.Id);
        // Matching is by Id, and an unknown Id appends a new entry.
        if (server is null)
        {
            server = new Server
            {
                Id = serverInfo.Id,
            };

            Servers.Add(server);
        }

        // update the rest of available fields
        server.FromSqlServerInfo(serverInfo);

        return server;
    }

    public void DeleteServer(ISqlServerInfo serverInfo)
    {
        // Removes every entry with that Id, and does nothing when none match.
        Servers.RemoveAll(c => c.Id == serverInfo.Id);
    }

    /// <summary>
    /// AppId is regenerated, configure is run and the file is written only when meldevan.json does
    /// not exist yet.
    /// </summary>
    public static IMeldeVanSettings GetOrCreate(string path, IJsonSerializer jsonSerializer, Action<MeldeVanSettings> configure = null)
    {
        var file = System.IO.Path.Combine(path, "meldevan.json");
        // Construction already loads the file when it exists, so the check below only decides
        // first-run setup.
        var settings = new MeldeVanSettings(file, jsonSerializer);
        if (!File.Exists(file))
        {
            settings.AppId = Guid.CreateVersion7();

            configure?.Invoke(settings);

            settings.Write();
        }

        return settings;
    }

    private readonly string _file;
    private readonly IJsonSerializer _jsonSerializer;

    public class User
    {
        public Guid Id { get; set; }

        public Guid TenantId { get; set; }

        public string Name { get; set; }

        public string Username { get; set; }

        public DateTime? Logged { get; set; }

        [Obsolete]
        public List<Server> Servers { get; set; }

        public bool ShouldSerializeServers()
        {
            return false;
        }
    }

    public class Server
    {
        public Guid Id { get; set; }

        public string Alias { get; set; }

        public byte[] ConnectionString { get; set; }

        public DateTime? Accessed { get; set; }

        public ISqlServerInfo ToSqlServerInfo()
        {
            // A decryption failure or an empty result gives null, which GetSqlServers and the
            // migration both skip.
            var sensitive = Unprotect(ConnectionString);

            return sensitive is not { Length: > 0 }
                ? null
                : new SqlServerInfo(sensitive) { Id = Id, Alias = Alias };
        }

        public void FromSqlServerInfo(ISqlServerInfo server)
        {
            Alias = server.Alias;
            // The bytes are tied to the current Windows user through DPAPI.
            ConnectionString = Protect(server.ConnectionString);
        }

        private static System.Security.SecureString Unprotect(byte[] encrypted)
        {
            try
            {
                // Unprotect throws on null input or on data it cannot decrypt, and the catch turns
                // that into null.
                var data = System.Security.Cryptography.ProtectedData.Unprotect(encrypted, null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
                return Shared.Utilities.Encryption.ToSecureString(System.Text.Encoding.UTF8.GetString(data));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static byte[] Protect(System.Security.SecureString input)
        {
            try
            {
                return System.Security.Cryptography.ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(Shared.Utilities.Encryption.ToInsecureString(input)), null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
            }
            catch (Exception)
            {
                // On failure the stored connection string becomes null.
                return null;
            }
        }
    }

    /// <summary>
    /// Stored as a byte. DpiUnaware is an alias of Unaware (0), and DpiUnawareGdiScaled is fixed at
    /// 4, so 3 is unused.
    /// </summary>
    public enum HighDpiMode : byte
    {
        Unaware,
        System,
        PerMonitorV2,
        DpiUnaware = Unaware,
        DpiUnawareGdiScaled = 4,
    }
}
