/*
 * Declares the command contract for the production-code statistics view, with default bodies so an
 * implementer may omit any member: view-ready does nothing, the report list comes back empty and
 * the filename is empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Statistics.Views.ProdCodeStatistics
{
    [DelegatingContractImplementation]
    public interface IProdCodeStatisticsViewCommand : ICommand
    {
        Task ViewReadyAsync() => Task.CompletedTask;

        Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());

        Task<string> GetFilenameAsync() => Task.FromResult(string.Empty);
    }
}
