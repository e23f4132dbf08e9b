/*
 * Tests Migrator's version handling without a SQL Server. MaxVersion has to match the newest
 * MigrationAttribute in its assembly. Migrate has to reject a database version that is above it or
 * missing, and accept MaxVersion itself. ScriptedFactory replaces the provider factory and answers
 * each command by matching text in its SQL, so the checks that run before the runner see chosen
 * values.
 */
using Xunit;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using FluentMigrator;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging.Abstractions;
using OneOf.Types;

namespace Misazo.MeldeVan.Migration.Tests;

public class MigratorTests
{
    /// <summary>
    /// Points at port 1 on the local machine with a two-second timeout, so the real runner fails
    /// quickly once the scripted checks pass. The catalog name appears in the expected error text.
    /// </summary>
    private const string ConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=MeldeVanTest;Integrated Security=false;User ID=u;Password=p;Connect Timeout=2;Encrypt=false";

    [Fact]
    public void MaxVersionIsTheNewestMigrationInTheAssembly()
    {
        // Reads every MigrationAttribute declared directly on the types of Migrator's assembly,
        // ignoring inherited ones, and takes the largest version.
        var newest = typeof(Migrator).Assembly.GetTypes()
            .SelectMany(t => t.GetCustomAttributes(typeof(MigrationAttribute), false).Cast<MigrationAttribute>())
            .Max(a => a.Version);
        Assert.Equal(Migrator.MaxVersion, newest);
    }

    /// <summary>
    /// Each row gives the value the MAX([Version]) query returns and the error Migrate should
    /// report, or null when the version passes. One above the maximum is rejected, and the message
    /// quotes the maximum.
    /// </summary>
    public static TheoryData<object?, string?> Versions => new()
    {
        { Migrator.MaxVersion + 1, "The migration version is too high. The highest supported migration version is 20251025194039." },
        { null, "Could not detect VersionInfo for MeldeVanTest database." },          // no VersionInfo table: no row
        { DBNull.Value, "Could not detect VersionInfo for MeldeVanTest database." },  // empty VersionInfo: NULL
        { Migrator.MaxVersion, null },                                               // accepted: goes on to the runner
    };

    /// <summary>
    /// An existing product database whose VersionInfo holds the given version. The checks before the
    /// runner go through the migrator's own DbProviderFactory, answered here without a server; the
    /// runner itself then finds no server, which shows the version was accepted.
    /// </summary>
    [Theory]
    [MemberData(nameof(Versions))]
    public void VersionCheckComparesDatabaseVersionWithMaxVersion(object? dbVersion, string? expectedError)
    {
        // The version query gets the row's value, the permission query gets null and every other
        // command gets 1, so only the version decides the outcome.
        var factory = new ScriptedFactory(sql =>
            sql.Contains("MAX([Version])") ? dbVersion :
            sql.Contains("fn_my_permissions") ? null : 1);

        // NullLoggerProvider discards the runner's logging.
        var result = new Migrator(factory, NullLoggerProvider.Instance).Migrate(ConnectionString);

        // An accepted version ends in the third case, the failure raised when the runner finds no
        // server. The assertion message shows which case came instead.
        if (expectedError is null)
            Assert.True(result.IsT2, result.Match(_ => "success", e => e.Value, e => e.Value.Message));
        else
            Assert.Equal(expectedError, result.AsT1.Value);
    }

    /// <summary>Answers each command with the single value the callback gives for its text.</summary>
    private sealed class ScriptedFactory(Func<string, object?> answer) : DbProviderFactory
    {
        /// <summary>
        /// Every connection shares the same callback, so all commands the migrator opens are
        /// answered alike.
        /// </summary>
        public override DbConnection CreateConnection() => new Connection(answer);

        private sealed class Connection(Func<string, object?> answer) : DbConnection
        {
            /// <summary>
            /// Open and Close only flip this field, and no network is touched.
            /// </summary>
            private ConnectionState _state;
            [AllowNull] public override string ConnectionString { get; set; } = "";
            public override string Database => "";
            public override string DataSource => "";
            public override string ServerVersion => "";
            public override ConnectionState State => _state;
            public override void Open() => _state = ConnectionState.Open;
            public override void Close() => _state = ConnectionState.Closed;
            public override void ChangeDatabase(string databaseName) { }
            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw new NotSupportedException();
            protected override DbCommand CreateDbCommand() => new Command(answer) { Connection = this };
        }

        private sealed class Command(Func<string, object?> answer) : DbCommand
        {
            /// <summary>
            /// A spare SqlCommand supplies a working parameter collection, so parameters the
            /// migrator adds are accepted and then ignored by the answer.
            /// </summary>
            private readonly SqlCommand _parameters = new();
            [AllowNull] public override string CommandText { get; set; } = "";
            public override int CommandTimeout { get; set; }
            public override CommandType CommandType { get; set; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            protected override DbConnection? DbConnection { get; set; }
            protected override DbParameterCollection DbParameterCollection => _parameters.Parameters;
            protected override DbTransaction? DbTransaction { get; set; }
            public override void Cancel() { }
            public override int ExecuteNonQuery() => 0;
            /// <summary>
            /// Scalar queries are answered from the command text alone.
            /// </summary>
            public override object? ExecuteScalar() => answer(CommandText);
            public override void Prepare() { }
            protected override DbParameter CreateDbParameter() => new SqlParameter();

            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
            {
                // Readers get a one-column table built from the same answer.
                var value = answer(CommandText);
                var table = new DataTable();
                // A null or DBNull answer still needs a column type, so long is used; otherwise
                // the column takes the value's type.
                table.Columns.Add("Value", value is null or DBNull ? typeof(long) : value.GetType());
                // Null adds no row, while DBNull adds one row holding NULL, so a reader sees
                // either nothing or a single NULL.
                if (value is not null) table.Rows.Add(value);
                return table.CreateDataReader();
            }
        }
    }
}
