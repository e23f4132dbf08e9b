/*
 * Runs one migration through FluentMigrator in preview mode for SQL Server 2008 with no
 * connection, collecting every SQL statement the runner logs. The test then checks that the data
 * update comes before the column alteration and that the version row is inserted.
 */
using Xunit;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Migration.Migrations;

namespace Misazo.MeldeVan.Migration.Tests;

public class MigrationScriptTests
{
    [Theory]
    [InlineData(20150128110021, "update budget set DimRoundingAppliedToID='UNITPRICE'", "ALTER TABLE [dbo].[Budget] ALTER COLUMN [DimRoundingAppliedToID] NVARCHAR(15) NOT NULL;")]
    [InlineData(20120918114735, "UPDATE [tbl_Customer] SET [VisitZip]", "ALTER TABLE [dbo].[tbl_Customer] ALTER COLUMN [VisitZip] CHAR(4) NULL;")]
    public void PreviewRunnerWritesSqlServerScriptForOneMigration(long version, string updateStart, string alterSql)
    {
        var log = new LogCollector();
        using var provider = new ServiceCollection()
            .AddFluentMigratorCore()
            .AddSingleton<IAssemblySourceItem>(new AssemblySourceItem([typeof(M20150128110021).Assembly]))
            .ConfigureRunner(rb => rb.AddSqlServer2008().ConfigureGlobalProcessorOptions(o => o.PreviewOnly = true))
            .Configure<RunnerOptions>(o => { o.NoConnection = true; o.StartVersion = version - 1; o.Version = version; })
            .AddLogging(lb => lb.AddProvider(log))
            .BuildServiceProvider(false);

        provider.GetRequiredService<IMigrationRunner>().MigrateUp(version);

        var sql = log.Sql;
        // FindIndex and IndexOf give -1 when nothing matches, which fails InRange, so both
        // statements must exist and the update must come first.
        var update = sql.FindIndex(s => s.StartsWith(updateStart));
        var alter = sql.IndexOf(alterSql);
        Assert.InRange(update, 0, alter - 1);
        Assert.Contains(sql, s => s.StartsWith("INSERT INTO [dbo].[VersionInfo]") && s.Contains(version.ToString()));
    }

    /// <summary>
    /// Acts as provider and logger at once, returning itself for every category so all SQL lands in
    /// one list.
    /// </summary>
    private sealed class LogCollector : ILoggerProvider, ILogger
    {
        public List<string> Sql { get; } = [];
        public ILogger CreateLogger(string categoryName) => this;
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            // Only messages with the runner's SQL event id are kept.
            if (eventId == RunnerEventIds.Sql) Sql.Add(formatter(state, exception));
        }
        public void Dispose() { }
    }
}
