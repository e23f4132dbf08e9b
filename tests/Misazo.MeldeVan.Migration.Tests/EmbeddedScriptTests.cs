/*
 * Shows that the SQL scripts the migrations depend on are embedded in the migration assembly,
 * without a database. FluentMigrator runs in preview mode with no connection, and LogCollector
 * keeps every SQL statement the runner logs. Some scripts are reached by running whole migrations,
 * and the rest are executed by name through the embedded-resource lookup. The captured SQL is then
 * searched for a known fragment of each script.
 */
using Xunit;
using FluentMigrator;
using FluentMigrator.Expressions;
using FluentMigrator.Infrastructure;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Migration.Migrations;

namespace Misazo.MeldeVan.Migration.Tests;

public class EmbeddedScriptTests
{
    /// <summary>
    /// Maps each resource name to a fragment of its text that serves as its fingerprint in the log.
    /// NonClusteredPk.sql has no by-name run, so its fragment must come from a migration.
    /// </summary>
    private static readonly Dictionary<string, string> ScriptStarts = new()
    {
        ["Misazo.MeldeVan.Database.sql"] = "CREATE TABLE [ZipCode]",
        ["Currency.sql"] = "INSERT INTO [Currency]",
        ["Zipcode.sql"] = "DELETE FROM [ZipCode]",
        ["CommandExecute.sql"] = "CREATE OR ALTER PROCEDURE [dbo].[CommandExecute]",
        ["IndexOptimize.sql"] = "CREATE OR ALTER PROCEDURE [dbo].[IndexOptimize]",
        ["DatabaseBackup.sql"] = "CREATE OR ALTER PROCEDURE [dbo].[DatabaseBackup]",
        ["NonClusteredPk.sql"] = "PRIMARY KEY NONCLUSTERED",
    };

    [Fact]
    public void EveryScriptTheMigrationsRunIsEmbedded()
    {
        // Migration 1 and the backup migration ask the server for its edition while they are built, so their scripts are run by
        // name through the runner's own lookup; the others run whole through the preview runner.
        long[] versions = [20130923111051, 20141215134517, 20160518094604, 201608091503_25, 201608091503_26, 20191121101211,
            20210920152600, 20221201162009];
        // One collector is shared by every provider below, so SQL from all the runs builds up
        // before the final check.
        var log = new LogCollector();
        foreach (var version in versions)
        {
            // A fresh provider for each version, with the runner options pinned to that version
            // and disposed before the next run.
            using var provider = Preview(log, version);
            provider.GetRequiredService<IMigrationRunner>().MigrateUp(version);
        }

        // Version 1 only pins the options; this provider is used for its processor, not its
        // runner.
        using (var provider = Preview(log, 1))
        {
            var processor = provider.GetRequiredService<IMigrationProcessor>();
            // Resources are looked up in the assembly that holds the migrations.
            var resources = new DefaultEmbeddedResourceProvider(typeof(M00000000000001).Assembly);
            // NonClusteredPk.sql is skipped here, so its fragment can only have come from the
            // migration runs above.
            foreach (var script in ScriptStarts.Keys.Where(k => k != "NonClusteredPk.sql"))
            {
                // The preview processor logs the script text instead of executing it, and the log
                // is where the collector picks it up.
                new ExecuteEmbeddedSqlScriptExpression([resources]) { SqlScript = script }.ExecuteWith(processor);
            }
        }

        // Each fragment has to occur somewhere inside at least one logged statement, not
        // necessarily at its start.
        Assert.All(ScriptStarts, s => Assert.Contains(log.Sql, sql => sql.Contains(s.Value)));
    }

    [Fact]
    public void BaseSchemaCreatesTheTableTheAdditionDocumentDeleteClears()
    {
        var log = new LogCollector();
        // Runs only the base schema script, then checks that it creates BusinessPartnerDocument
        // with a non-null uniqueidentifier key, the column the delete in the comment below filters
        // on.
        using (var provider = Preview(log, 1))
        {
            var resources = new DefaultEmbeddedResourceProvider(typeof(M00000000000001).Assembly);
            new ExecuteEmbeddedSqlScriptExpression([resources]) { SqlScript = "Misazo.MeldeVan.Database.sql" }
                .ExecuteWith(provider.GetRequiredService<IMigrationProcessor>());
        }

        // DeleteAdditionDocument: DELETE FROM BusinessPartnerDocument WHERE BusinessPartnerDocumentId = {0}
        Assert.Contains(log.Sql, sql => sql.Contains("CREATE TABLE [BusinessPartnerDocument]")
                                        && sql.Contains("[BusinessPartnerDocumentId] uniqueidentifier NOT NULL"));
    }

    /// <summary>
    /// Builds a SQL Server 2016 preview runner over the migration assembly. PreviewOnly logs
    /// statements instead of executing them, NoConnection removes the database connection, and the
    /// log provider routes output to the collector. BuildServiceProvider(false) skips scope
    /// validation.
    /// </summary>
    private static ServiceProvider Preview(LogCollector log, long version) => new ServiceCollection()
        .AddFluentMigratorCore()
        .AddSingleton<IAssemblySourceItem>(new AssemblySourceItem([typeof(M00000000000001).Assembly]))
        .ConfigureRunner(rb => rb.AddSqlServer2016().ConfigureGlobalProcessorOptions(o => o.PreviewOnly = true))
        .Configure<RunnerOptions>(o => { o.NoConnection = true; o.StartVersion = version; o.Version = version; })
        .AddLogging(lb => lb.AddProvider(log))
        .BuildServiceProvider(false);

    /// <summary>
    /// Serves as its own logger for every category and keeps only the formatted text of events
    /// tagged as SQL.
    /// </summary>
    private sealed class LogCollector : ILoggerProvider, ILogger
    {
        public List<string> Sql { get; } = [];
        public ILogger CreateLogger(string categoryName) => this;
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            // Other runner messages are dropped, so the list holds statements only.
            if (eventId == RunnerEventIds.Sql) Sql.Add(formatter(state, exception));
        }
        public void Dispose() { }
    }
}
