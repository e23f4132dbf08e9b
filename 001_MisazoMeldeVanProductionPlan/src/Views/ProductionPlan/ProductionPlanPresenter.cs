/*
 * A presenter that serves the production-plan view of one project. It turns the view's requests
 * into MediatR queries and commands, print calls and child views. The constructor gives the view a
 * ProductionPlanViewCommand made from private methods and lambdas. It subscribes to plan-modified
 * events so the view refreshes, and it loads the project before the view is ready. The cached
 * _project is shared state: the date getters, printing, plan creation, the resources prognosis and
 * the date-change saves all read it, so they depend on that load having completed.
 */
using MediatR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.ProductionPlan.Command;
using Misazo.MeldeVan.Application.ProductionPlan.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.PostSelector.ProductionPlan;
using Misazo.MeldeVan.ProductionPlan.Views.Prognosis;
using Misazo.MeldeVan.ProductionPlan.Views.ResourcesPrognosis;

namespace Misazo.MeldeVan.ProductionPlan.Views.ProductionPlan;

public class ProductionPlanPresenter : Presenter<IProductionPlanView>
{
    public ProductionPlanPresenter(
        Guid projectId, 
        UserPermission userPermission,
        IProductionPlanView view, 
        IEventAggregator events,
        IPrint print,
        ICustomReportService customReport,
        IOnlineHelp help,
        IMediator mediator,
        ProductionPlanPostSelectorFactory postSelectorFactory,
        ResourcesPrognosisFactory resPrognosisFactory,
        PrognosisFactory prognosisFactory) : base(view)
    {
        _projectId = projectId;
        _print = print;
        _mediator = mediator;
        _resPrognosisFactory = resPrognosisFactory;

        // The subscription is handed to the view to be disposed with it.
        View.DisposeWith(
            events.SubscribeTask<ProductionPlanModifiedArgs>(ProductionPlanModifiedAsync));

        // The arguments are positional and follow the order of IProductionPlanViewCommand's
        // members. The user's write-right check backs CheckRight, and help.Open backs ShowHelp.
        View.WithCommand(new ProductionPlanViewCommand(
            GetBudgetsCountAsync,
            GetProductionPlansAsync,
            GetProjectStartDateAsync,
            GetProjectEndDateAsync,
            GetProductionPlanResourceSummaryAsync,
            SaveProductionPlanAsync,
            DeleteProductionPlanAsync,
            SaveProductionPlanItemAsync,
            DeleteProductionPlanItemAsync,
            userPermission.HasWriteRight,
            ReloadPlanItemsAsync,
            PrintAsync,
            PrintChartAsync,
            CreateProductionPlan,
            ProjectStartDateChangedAsync,
            ProjectEndDateChangedAsync,
            (id, budgets) =>
                mediator.Send(new SetBudgets(id, budgets)),
            plan => postSelectorFactory(projectId, plan.Id).View,
            GetResPrognosisView,
            () => prognosisFactory(projectId).View,
            help.Open,
            () => _mediator.Send(new GetBudgetComparer(_projectId)),
            () => customReport.GetReportsAsync(AppModule.ProductionPlan, c => c.ProjectId = projectId)));

        // This fills _project, which many members below dereference without a null check.
        View.RunBeforeViewReady(async () =>
        {
            _project = await mediator.Send(new GetProjectById(_projectId));
        });
    }

    private Task<int> GetBudgetsCountAsync()
    {
        return _mediator.Send(new GetBudgetCount(_projectId));
    }

    private Task<List<Domain.Entities.ProductionPlan>> GetProductionPlansAsync()
    {
        return _mediator.Send(new GetProductionPlans(_projectId));
    }

    private Task<DateTime?> GetProjectStartDateAsync()
    {
        // The value comes from the cached project, not a new query, so it reflects earlier changes
        // made through ProjectStartDateChangedAsync.
        return Task.FromResult(_project.StartDate);
    }

    private Task<DateTime?> GetProjectEndDateAsync()
    {
        return Task.FromResult(_project.EndDate);
    }

    private Task<List<ResourceSummary>> GetProductionPlanResourceSummaryAsync(Domain.Entities.ProductionPlan productionPlan)
    {
        return _mediator.Send(new GetProductionPlanResourceSummary(productionPlan));
    }

    private async Task SaveProductionPlanAsync(Domain.Entities.ProductionPlan plan)
    {
        await _mediator.Send(new SaveProductionPlan(plan));
    }

    private async Task DeleteProductionPlanAsync(Domain.Entities.ProductionPlan plan)
    {
        await _mediator.Send(new DeleteProductionPlan(plan));
    }

    private async Task SaveProductionPlanItemAsync(ProductionPlanItem productionPlanItem)
    {
        // A null item is silently skipped instead of being sent.
        if (productionPlanItem is not null)
        {
            await _mediator.Send(new Save(productionPlanItem, false));
        }
    }

    private async Task<bool> DeleteProductionPlanItemAsync(ProductionPlanItem productionPlanItem)
    {
        // The soft-delete result is compared with zero, so for example 1 gives true and 0 gives
        // false.
        return await _mediator.Send(new SoftDelete(productionPlanItem)) > 0;
    }

    private async Task ProjectStartDateChangedAsync(DateTime? startDate)
    {
        // The cached project is changed first and then saved whole, so the next
        // GetProjectStartDateAsync returns the new value.
        _project.StartDate = startDate;
        await _mediator.Send(new Save(_project, false));
    }

    private async Task ProjectEndDateChangedAsync(DateTime? endDate)
    {
        _project.EndDate = endDate;
        await _mediator.Send(new Save(_project, false));
    }

    private Task PrintAsync(List<Domain.Entities.ProductionPlan> productionPlans, Domain.Entities.ProductionPlan current)
    {
        _print.ProductionPlan(_project, productionPlans, current);
        return Task.CompletedTask;
    }

    private async Task PrintChartAsync(
        List<Domain.Entities.ProductionPlan> plans,
        DateTimeScale dtScale,
        DateTime? start,
        DateTime? end,
        bool dates, bool percent, bool corrCost, bool a3)
    {
        await _print.ProductionPlanChartAsync(plans, _project, dtScale, start, end, dates, corrCost, percent, a3);
    }

    private IResourcesPrognosisView GetResPrognosisView()
    {
        // Each call builds the factory's view for the cached project.
        return _resPrognosisFactory(_project).View;
    }

    private Domain.Entities.ProductionPlan CreateProductionPlan()
    {
        // Guid.CreateVersion7 gives a time-ordered id. The new plan's deadline and start are
        // copied from the project's end and start dates, and its description starts as a single
        // space.
        return new Domain.Entities.ProductionPlan
        {
            Id = Guid.CreateVersion7(),
            ProjectId = _projectId,
            DeadlineDate = _project.EndDate,
            StartDate = _project.StartDate,
            TaskDescription = " "
        };
    }

    /// <summary>
    /// Only the items are replaced on the given plan instance so the view keeps its reference, and the
    /// task's figures summed from them; if the plan is no longer found, items become an empty list.
    /// </summary>
    private async Task ReloadPlanItemsAsync(Domain.Entities.ProductionPlan plan)
    {
        // The query is narrowed by plan id, and only its first result is used.
        List<Domain.Entities.ProductionPlan> plans =
            await _mediator.Send(new GetProductionPlans(_projectId, plan.Id));

        plan.ProductionPlanItem = plans.Count > 0 ? plans[0].ProductionPlanItem : [];
        foreach (ProductionPlanItem ppi in plan.ProductionPlanItem)
        {
            // Each item's back-reference is pointed at the caller's instance rather than the
            // freshly loaded copy.
            ppi.ProductionPlan = plan;
        }
        // The sums run only after the items are swapped in, so the totals match the new list.
        GetProductionPlansHandler.SumItems(plan);
    }

    private Task ProductionPlanModifiedAsync(ProductionPlanModifiedArgs args)
    {
        // Events for other projects are ignored.
        if (args.ProjectId != _projectId)
        {
            return Task.CompletedTask;
        }
        return View.RefreshDataAsync();
    }

    /// <summary>
    /// This is null until the RunBeforeViewReady callback has run.
    /// </summary>
    Project? _project;
    private readonly Guid _projectId;
    private readonly IPrint _print;
    private readonly ResourcesPrognosisFactory _resPrognosisFactory;
    private readonly IMediator _mediator;
}
