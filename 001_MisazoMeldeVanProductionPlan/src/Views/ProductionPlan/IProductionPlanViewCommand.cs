/*
 * An interface that gives every member a default body, so an implementer only has to supply what
 * it needs. The defaults return empty lists, zero, false, the current time or a completed task,
 * and save, delete, print and notify calls do nothing. The three view getters build a new
 * post-selector, resources-prognosis or prognosis view, each with a newly constructed command, on
 * every call. The presenter supplies the real behaviour through the ProductionPlanViewCommand it
 * passes to the view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.ProductionPlan.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Views.PostSelector.ProductionPlan;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.ProductionPlan.Views.Prognosis;
using Misazo.MeldeVan.ProductionPlan.Views.ResourcesPrognosis;

namespace Misazo.MeldeVan.ProductionPlan.Views.ProductionPlan;

[DelegatingContractImplementation]
public interface IProductionPlanViewCommand : ICommand
{
    /// <summary>
    /// With no override, the view reads a count of zero.
    /// </summary>
    public Task<int> GetBudgetsCountAsync()
    {
        return Task.FromResult(0);
    }
    public Task<List<Domain.Entities.ProductionPlan>> GetProductionPlansAsync()
    {
        return Task.FromResult(new List<Domain.Entities.ProductionPlan>());
    }

    /// <summary>
    /// Both date getters default to the current local time, not null, so a caller checking for a
    /// missing date never sees null here.
    /// </summary>
    public Task<DateTime?> GetProjectStartDateAsync()
    {
        return Task.FromResult<DateTime?>(DateTime.Now);
    }

    public Task<DateTime?> GetProjectEndDateAsync()
    {
        return Task.FromResult<DateTime?>(DateTime.Now);
    }

    public Task<List<ResourceSummary>> GetProductionPlanResourceSummaryAsync(Domain.Entities.ProductionPlan productionPlan)
    {
        return Task.FromResult(new List<ResourceSummary>());
    }

    public Task SaveProductionPlanAsync(Domain.Entities.ProductionPlan plan)
    {
        return Task.CompletedTask;
    }

    public Task DeleteProductionPlanAsync(Domain.Entities.ProductionPlan plan)
    {
        return Task.CompletedTask;
    }

    public Task SaveProductionPlanItemAsync(ProductionPlanItem planItem)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// A false result means the item is not reported as deleted.
    /// </summary>
    public Task<bool> DeleteProductionPlanItemAsync(ProductionPlanItem planItem)
    {
        return Task.FromResult(false);
    }

    /// <summary>
    /// default(bool) is false, so without an override every right check fails.
    /// </summary>
    public bool CheckRight(Right right)
    {
        return default;
    }

    public Task ReloadPlanItemsAsync(Domain.Entities.ProductionPlan plan)
    {
        return Task.CompletedTask;
    }

    public Task PrintAsync(List<Domain.Entities.ProductionPlan> productionPlans, Domain.Entities.ProductionPlan current)
    {
        return Task.CompletedTask;
    }

    public Task PrintChartAsync(
        List<Domain.Entities.ProductionPlan> plans,
        DateTimeScale dtScale,
        DateTime? start,
        DateTime? end,
        bool printDates, bool printPercent, bool printCorrCost, bool a3)
    {
        return Task.CompletedTask;
    }

    public Domain.Entities.ProductionPlan CreateProductionPlan()
    {
        return new Domain.Entities.ProductionPlan();
    }

    public Task ProjectStartDateChangedAsync(DateTime? startDate)
    {
        return Task.CompletedTask;
    }

    public Task ProjectEndDateChangedAsync(DateTime? startDate)
    {
        return Task.CompletedTask;
    }

    public Task SetBudgetsAsync(Guid planId, List<BudgetLine> budgets)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// The plan argument is ignored here, and each call builds a separate view instance rather than
    /// reusing one.
    /// </summary>
    public IProductionPlanPostSelectorView GetPostSelectorView(Domain.Entities.ProductionPlan plan)
    {
        return new ProductionPlanPostSelectorView(
            new ProductionPlanPostSelectorViewCommand(),
            new LayoutManager("layout.txt", new NoOpJsonSerializer()));
    }
    
    public IResourcesPrognosisView GetResPrognosisView()
    {
        return new ResourcesPrognosisView(new ResourcesPrognosisViewCommand());
    }

    public IPrognosisView GetPrognosisView()
    {
        return new Prognosis.PrognosisView(new PrognosisViewCommand());
    }

    /// <summary>
    /// The default help request does nothing.
    /// </summary>
    public void ShowHelp(HelpChapters chapter)
    {
        return;
    }

    public Task<BudgetComparer> GetBudgetComparerAsync()
    {
        // The default comparer is built over an empty schema list.
        return Task.FromResult(new BudgetComparer(new List<PostNrSchema>()));
    }

    public Task<List<ICustomReportSource>> GetCustomReportsAsync()
    {
        return Task.FromResult(new List<ICustomReportSource>());
    }
}
