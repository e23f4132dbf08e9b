/*
 * Supports the resources prognosis view by giving it a command object for printing, for the
 * project's name and number, and for plan calculations. The presenter also reloads the view when a
 * metadata refresh arrives for its project. Plan calculations are requested through the mediator
 * for the budget ids the view reports. The result is then cached until a caller asks for a reload.
 */
using DevExpress.XtraPrinting;
using MediatR;
using Misazo.MeldeVan.Application.ProductionPlan.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Reports;

namespace Misazo.MeldeVan.ProductionPlan.Views.ResourcesPrognosis;

public class ResourcesPrognosisPresenter : Presenter<IResourcesPrognosisView>
{
    private readonly IMediator _mediator;
    private readonly IPrint _print;
    private readonly IReadonlyProject _project;
    private GetPlanCalculationsResult? _planCalculations;

    public ResourcesPrognosisPresenter(IReadonlyProject project, IResourcesPrognosisView view, IPrint print,
        IEventAggregator events, IMediator mediator) : base(view)
    {
        _project = project;
        _print = print;
        _mediator = mediator;

        View!.DisposeWith(
            events.SubscribeTask<RefreshMetadataArgs>(RefreshMetadataAsync)
        );

        View.WithCommand(new ResourcesPrognosisViewCommand(
            PrintAsync,
            () => _project.Name,
            () => _project.Number,
            GetPlanCalculationsAsync));
    }

    private async Task<GetPlanCalculationsResult> GetPlanCalculationsAsync(bool reload = false)
    {
        // Only the first call, or a call with reload true, sends the query. Later calls return the
        // stored result, so budget ids changed in the view take effect only on reload.
        if (reload || _planCalculations == null)
        {
            var budgetIds = View.GetBudgetIds();
            var res = await _mediator.Send(new GetPlanCalculations(budgetIds));
            _planCalculations = res;
        }

        return _planCalculations;
    }

    private Task PrintAsync(PrintableComponentLink link, DevExpress.Drawing.Printing.DXPaperKind paperSize)
    {
        return _print.ResourcesPrognosisAsync(link, _project, paperSize);
    }

    private Task RefreshMetadataAsync(RefreshMetadataArgs args)
    {
        // Refresh events for other projects are ignored, and a matching id reloads the view with
        // true.
        return args.ProjectId != _project.Id ? Task.CompletedTask : View!.ReloadDataAsync(true);
    }
}
