/*
 * Sets up a password-encrypted LiteDB file in the service's shared data folder and registers it,
 * along with the settings and job repositories, as singletons. The database password is generated
 * once, stored DPAPI-protected in db.key next to app.db, and read back on later starts. When
 * app.db does not yet exist, the database factory imports the sections of an existing
 * appsettings.json into collections. It decrypts DPAPI-protected secrets along the way, then
 * renames that file so it is not imported again.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using LiteDB;
using JsonSerializer = System.Text.Json.JsonSerializer;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;

namespace Misazo.MeldeVan.Svc.Extensions;

public static class LiteDbExtensions
{
    public static void AddLiteDbWithServices(this IHostApplicationBuilder builder)
    {
        var dbFilePath = Path.Combine(GetWorkingDirectory(), "app.db");
        // The password is resolved here, at registration, so db.key is created even before
        // anything asks for the database. The nb-NO collation makes string comparison and ordering
        // follow Norwegian rules.
        var connectionString = new ConnectionString(dbFilePath)
        {
            Collation = new Collation("nb-NO"),
            Connection = ConnectionType.Direct,
            Password = GetOrCreatePassword()
        };

        builder.Services.AddSingleton<ILiteDatabase>(_ =>
        {
            // Opening the database creates app.db, so whether it existed is read first.
            var alreadyMigrated = File.Exists(dbFilePath);
            var database = new LiteDatabase(connectionString);

            try
            {
                if (!alreadyMigrated)
                    MigrateAppSettingsToLiteDb(database);
            }
            catch
            {
                // Fail silently - the initial migration is not so fatal
            }

            return database;
        });

        // Every repository is a singleton, living as long as the one database instance.
        builder.Services.AddSingleton<ISmartDokCronJobRepository, SmartDokCronJobRepository>();
        builder.Services.AddSingleton<IDitioCronJobRepository, DitioCronJobRepository>();
        builder.Services.AddSingleton<IVismaCronJobRepository, VismaCronJobRepository>();
        builder.Services.AddSingleton<ICronJobRepository, CronJobRepository>();
        builder.Services.AddSingleton<IWebAppSettingsRepository, WebAppSettingsRepository>();
        builder.Services.AddSingleton<IWebHostSettingsRepository, WebHostSettingsRepository>();
        builder.Services.AddSingleton<IEndpointSettingsRepository, EndpointSettingsRepository>();
    }

    /// <summary>
    /// Each of the five top-level sections is optional and imported only if present. Job lists have
    /// their stored secrets turned from base64 DPAPI blobs back into plain text before the bulk
    /// insert.
    /// </summary>
    private static void MigrateAppSettingsToLiteDb(ILiteDatabase db)
    {
        var appSettingsWorkingDirectory = GetWorkingDirectory();
        var appSettingsPath = Path.Combine(appSettingsWorkingDirectory, "appsettings.json");

        if (!File.Exists(appSettingsPath))
            return;

        // Enum values may be written as names, and camelCase keys such as "webHost" bind to
        // PascalCase properties.
        var options = new JsonSerializerOptions
        {
            Converters = { new JsonStringEnumConverter() },
            PropertyNameCaseInsensitive = true,
        };

        using var document = JsonDocument.Parse(File.ReadAllText(appSettingsPath));
        var root = document.RootElement;

        if (root.TryGetProperty("webHost", out var webHostElement))
        {
            var webHostSettings = JsonSerializer.Deserialize<WebHostSettings>(webHostElement, options);
            db.GetCollection<WebHostSettings>("webHost").Insert(webHostSettings);
        }

        if (root.TryGetProperty("webApp", out var webAppElement))
        {
            var webAppSettings = JsonSerializer.Deserialize<WebAppSettings>(webAppElement, options);
            db.GetCollection<WebAppSettings>("webApp").Insert(webAppSettings);
        }

        if (root.TryGetProperty("smartDokJobs", out var smartDokJobsElement))
        {
            var jobs = JsonSerializer.Deserialize<ICollection<SmartDokCronJob>>(smartDokJobsElement, options);

            foreach (var job in jobs)
            {
                job.ConnectionString = Unprotect(job.ConnectionString);
                job.AccessToken = Unprotect(job.AccessToken);
            }

            db.GetCollection<SmartDokCronJob>("smartDokJobs").InsertBulk(jobs);
        }

        if (root.TryGetProperty("ditioJobs", out var ditioJobsElement))
        {
            var jobs = JsonSerializer.Deserialize<ICollection<DitioCronJob>>(ditioJobsElement, options);

            foreach (var job in jobs)
            {
                job.ConnectionString = Unprotect(job.ConnectionString);
            }

            db.GetCollection<DitioCronJob>("ditioJobs").InsertBulk(jobs);
        }

        if (root.TryGetProperty("vismaJobs", out var vismaJobsElement))
        {
            var jobs = JsonSerializer.Deserialize<ICollection<VismaCronJob>>(vismaJobsElement, options);

            foreach (var job in jobs)
            {
                job.ConnectionString = Unprotect(job.ConnectionString);
                job.VismaConnectionString = Unprotect(job.VismaConnectionString);
            }

            db.GetCollection<VismaCronJob>("vismaJobs").InsertBulk(jobs);
        }

        // Renaming keeps the old settings on disk while the existence check above no longer finds
        // the file; File.Move throws if appsettings_del.json already exists.
        File.Move(appSettingsPath, Path.Combine(appSettingsWorkingDirectory, "appsettings_del.json"));
    }

    private static string GetWorkingDirectory()
    {
        // CommonApplicationData is the machine-wide data folder. CreateDirectory does nothing when
        // the folder already exists, so each caller can rely on the path being there.
        var workingDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Misazo.MeldeVan.Svc.Program.ServiceName);

        Directory.CreateDirectory(workingDirectory);

        return workingDirectory;
    }

    /// <summary>
    /// Reverses Protect: null or empty input gives null. Otherwise the base64 is decoded, unwrapped
    /// with the machine-wide DPAPI key and read as UTF-8. LocalMachine scope means the blob opens
    /// for any account on the same machine.
    /// </summary>
    private static string Unprotect(string? protectedBase64String)
    {
        if (string.IsNullOrEmpty(protectedBase64String))
        {
            return null;
        }

        var bytes = Convert.FromBase64String(protectedBase64String);
        var unprotected = ProtectedData.Unprotect(bytes, null, DataProtectionScope.LocalMachine);

        return Encoding.UTF8.GetString(unprotected);
    }

    /// <summary>
    /// Null or empty input stays null; otherwise the UTF-8 bytes are encrypted with DPAPI and
    /// base64-encoded so they fit in a text file.
    /// </summary>
    private static string? Protect(string? data)
    {
        if (string.IsNullOrEmpty(data))
        {
            return null;
        }

        return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(data), null, DataProtectionScope.LocalMachine));
    }

    private static string GetOrCreatePassword()
    {
        var keyFilePath = Path.Combine(GetWorkingDirectory(), "db.key");

        // An existing key file is reused as is; if it was written on another machine, the
        // unprotect call throws.
        if (File.Exists(keyFilePath))
        {
            return Unprotect(File.ReadAllText(keyFilePath));
        }

        // A version 7 GUID string, 36 characters with hyphens, becomes the password; only its
        // protected form is written to db.key.
        var password = Guid.CreateVersion7().ToString();
        var protectedPassword = Protect(password);

        File.WriteAllText(keyFilePath, protectedPassword);

        return password;
    }
}
