/*
 * Presenter that links a prognosis view to chart printing: it loads the project by id before the
 * view is ready, then passes each print request, together with that project, to the print service.
 */
using MediatR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Reports;

namespace Misazo.MeldeVan.ProductionPlan.Views.Prognosis
{
    public class PrognosisPresenter : Presenter<IPrognosisView>
    {
        /// <summary>
        /// Stays null until the before-ready query completes, and is then passed with every chart
        /// print.
        /// </summary>
        private Domain.Entities.Project _project;

        private readonly IPrint _print;
        private readonly IMediator _mediator;

        public PrognosisPresenter(Guid projectId, IPrognosisView view, IPrint print, IMediator mediator) : base(view)
        {
            _print = print;
            _mediator = mediator;

            // The command forwards to this presenter's private method, so a print uses whatever
            // project the query below has loaded.
            View.WithCommand(new PrognosisViewCommand(PrintPrognosisAsync));

            View.RunBeforeViewReady(async () =>
            {
                _project = await _mediator.Send(new GetProjectById(projectId), default);
            });
        }

        private async Task PrintPrognosisAsync(List<ProductionPlanPrognosis> prognoses, bool contract, bool addition)
        {
            await _print.PrognosisChartAsync(prognoses, _project, contract, addition);
        }
    }
}
