using System;
using System.IO;
using System.Threading.Tasks;
using DevExpress.DataAccess.ConnectionParameters;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Infrastructure.Reporting;

/// <summary>
/// A user-defined report template: its name and format, the parameters it is run with, and on
/// demand its file and the database connection it reads from.
/// </summary>
public interface ICustomReportSource
{
    string Name { get; }

    ReportOutputFormat OutputFormat { get; }

    ReportParameters ReportParameters { get; }

    Func<Task<Stream>> GetStreamAsync { get; }

    Func<DataConnectionParametersBase> GetDataConnection { get; }
}
