/*
 * Holds one report template's name, output format and parameters, and defers loading the template
 * bytes and building a database connection until a caller invokes the stored delegates.
 */
using DevExpress.DataAccess.ConnectionParameters;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Infrastructure.Reporting
{
    public class CustomReportSource : ICustomReportSource
    {
        public CustomReportSource(string name, ReportOutputFormat outputFormat,
            ReportParameters reportParameters, Func<Task<Stream>> streamFunc, ISqlServerInfo serverInfo)
        {
            Name = name;
            OutputFormat = outputFormat;
            ReportParameters = reportParameters;
            GetStreamAsync = streamFunc;
            // The connection string is read from serverInfo each time this delegate runs, not when
            // the source is constructed.
            GetDataConnection = () => new CustomStringConnectionParameters(serverInfo.GetConnectionString());
        }

        public string Name { get; }
        public ReportOutputFormat OutputFormat { get; }
        public ReportParameters ReportParameters { get; }
        public Func<Task<Stream>> GetStreamAsync { get; }
        public Func<DataConnectionParametersBase> GetDataConnection { get; }
    }
}
