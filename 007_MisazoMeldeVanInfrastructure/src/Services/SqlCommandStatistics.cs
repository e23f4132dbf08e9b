/*
 * Holds one executed SQL command's text, type, timeout and formatted parameters together with its
 * connection statistics counters, which are filled by property name from the statistics
 * dictionary, and renders a log summary line followed by the command text.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Misazo.MeldeVan.Infrastructure.Services;

[ExcludeFromCodeCoverage]
public class SqlCommandStatistics
{
    public string CommandText { get; set; }
    public CommandType CommandType { get; set; }
    /// <summary>
    /// Already formatted text; stays null when no parameters were captured for the command.
    /// </summary>
    public string Parameters { get; set; }
    public int CommandTimeout { get; set; }

    // TdsMeasurementSubtree
    public long BuffersReceived { get; set; }
    public long BuffersSent { get; set; }
    public long BytesReceived { get; set; }
    public long BytesSent { get; set; }
    public long CursorOpens { get; set; }
    public long IduCount { get; set; }
    public long IduRows { get; set; }
    public long PreparedExecs { get; set; }
    public long Prepares { get; set; }
    public long SelectCount { get; set; }
    public long SelectRows { get; set; }
    public long ServerRoundtrips { get; set; }
    public long SumResultSets { get; set; }
    public long Transactions { get; set; }
    public long UnpreparedExecs { get; set; }

    // Times
    public long ConnectionTime { get; set; }
    public long ExecutionTime { get; set; }
    public long NetworkServerTime { get; set; }

    public override string ToString()
    {
        // Execution time uses invariant group separators and no decimals, so 1234 becomes 1,234
        // regardless of the machine's culture.
        var executionTime = string.Format(CultureInfo.InvariantCulture, "{0:N0}", ExecutionTime);
        var newLine = Environment.NewLine;
        return $"Executed DbCommand ({executionTime}ms) [Parameters=[{Parameters}], CommandType='{CommandType}', CommandTimeout='{CommandTimeout}']{newLine}{CommandText}";
    }
}
