/*
 * Connects the production-code statistics view to the mediator and the custom report service. The
 * constructor gives the view a command with three callbacks. The first loads the statistics for
 * one project into the view when it is ready. The second fetches custom reports for the
 * ProdCodeStatistics module, setting the project id on each report's parameters. The third builds
 * an export filename from the project's data.
 */
using System;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Shared.Extensions;
using Resources = Misazo.MeldeVan.Statistics.Properties.Resources;

namespace Misazo.MeldeVan.Statistics.Views.ProdCodeStatistics
{
    public class ProdCodeStatisticsPresenter : Presenter<IProdCodeStatisticsView>
    {
        private readonly Guid _projectId;
        private readonly ISender _mediator;

        public ProdCodeStatisticsPresenter(
            Guid projectId,
            IProdCodeStatisticsView view,
            ISender mediator,
            ICustomReportService customReport)
            : base(view)
        {
            _projectId = projectId;
            _mediator = mediator;
            View.WithCommand(new ProdCodeStatisticsViewCommand(
                viewReadyAsync: async () => View.ProdCodeStat = await mediator.Send(new GetProductionCodeStatistics(projectId)),
                getCustomReportsAsync: () => customReport.GetReportsAsync(
                    AppModule.ProdCodeStatistics,
                    reportParameters => reportParameters.ProjectId = projectId),
                getFilenameAsync: GetFilenameAsync));
        }

        /// <summary>
        /// Keeps at most 30 characters of the project name and prefixes "Number_" when the project
        /// has a number. It then appends the resource text and the current culture's short date,
        /// giving for example "P7_" + 30 chars + "_" + text + "_" + date.
        /// </summary>
        private async Task<string> GetFilenameAsync()
        {
            var project = await _mediator.Send(new GetProjectById(_projectId));

            var name = project.Name.Length > 30 ? project.Name[..30] : project.Name;

            if (!string.IsNullOrEmpty(project.Number))
                name = $"{project.Number}_{name}";

            return $"{name}_{Resources.EconomyReport}_{DateTime.Now:d}".ReplaceFileNameInvalidChars();
        }
    }
}
