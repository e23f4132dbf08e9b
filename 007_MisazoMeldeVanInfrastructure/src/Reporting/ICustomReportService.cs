using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Infrastructure.Reporting;

public interface ICustomReportService
{
    /// <summary>
    /// The module's report templates, ordered by name; <paramref name="filter"/> sets the
    /// parameters they run with.
    /// </summary>
    Task<List<ICustomReportSource>> GetReportsAsync(AppModule module, Action<ReportParameters>? filter = null);
}
