/*
 * Exposes the production plan view commands through optional delegates, so a caller supplies only
 * the operations it needs. The constructor stores, for each operation, either the passed delegate
 * or the matching member of a private DefaultImplementation instance. Every public member then
 * invokes its stored delegate with the same arguments and returns its result. The choice is fixed
 * at construction and the fields are readonly, so later calls never change which implementation
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Misazo.MeldeVan.Application.ProductionPlan.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.PostSelector.ProductionPlan;
using Misazo.MeldeVan.ProductionPlan.Views.Prognosis;
using Misazo.MeldeVan.ProductionPlan.Views.ResourcesPrognosis;

namespace Misazo.MeldeVan.ProductionPlan.Views.ProductionPlan;

/// <summary>
/// Each member forwards to one delegate field and the class keeps no other state, so its behaviour
/// depends entirely on what was passed to the constructor.
/// </summary>
public class ProductionPlanViewCommand : IProductionPlanViewCommand
{
  /// <summary>
  /// There is one delegate per interface operation; each is assigned once in the constructor and is
  /// never null afterwards, because a missing argument is replaced by the default.
  /// </summary>
  readonly Func<Task<int>> _getBudgetsCountAsync;
  readonly Func<Task<List<Domain.Entities.ProductionPlan>>> _getProductionPlansAsync;
  readonly Func<Task<DateTime?>> _getProjectStartDateAsync;
  readonly Func<Task<DateTime?>> _getProjectEndDateAsync;
  readonly Func<Domain.Entities.ProductionPlan, Task<List<ResourceSummary>>> _getProductionPlanResourceSummaryAsync;
  readonly Func<Domain.Entities.ProductionPlan, Task> _saveProductionPlanAsync;
  readonly Func<Domain.Entities.ProductionPlan, Task> _deleteProductionPlanAsync;
  readonly Func<ProductionPlanItem, Task> _saveProductionPlanItemAsync;
  readonly Func<ProductionPlanItem, Task<bool>> _deleteProductionPlanItemAsync;
  readonly Func<Right, bool> _checkRight;
  readonly Func<Domain.Entities.ProductionPlan, Task> _reloadPlanItemsAsync;
  readonly Func<List<Domain.Entities.ProductionPlan>, Domain.Entities.ProductionPlan, Task> _printAsync;
  readonly Func<List<Domain.Entities.ProductionPlan>, DateTimeScale, DateTime?, DateTime?, bool, bool, bool, bool, Task> _printChartAsync;
  readonly Func<Domain.Entities.ProductionPlan> _createProductionPlan;
  readonly Func<DateTime?, Task> _projectStartDateChangedAsync;
  readonly Func<DateTime?, Task> _projectEndDateChangedAsync;
  readonly Func<Guid, List<BudgetLine>, Task> _setBudgetsAsync;
  readonly Func<Domain.Entities.ProductionPlan, IProductionPlanPostSelectorView> _getPostSelectorView;
  readonly Func<IResourcesPrognosisView> _getResPrognosisView;
  readonly Func<IPrognosisView> _getPrognosisView;
  readonly Action<HelpChapters> _showHelp;
  readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;
  readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;

  /// <summary>
  /// The field initializer runs before the constructor body, so _impl is already set when the
  /// constructor reads its members as fallbacks; assigning it after those reads would make every
  /// fallback fail.
  /// </summary>
  readonly IProductionPlanViewCommand _impl = new DefaultImplementation();

  /// <summary>
  /// Every parameter is optional, so a caller can pass, for example, only getProductionPlansAsync
  /// by name, and every other operation falls back to the interface's own default member bodies
  /// through DefaultImplementation.
  /// </summary>
  public ProductionPlanViewCommand(
    Func<Task<int>>? getBudgetsCountAsync = null,
    Func<Task<List<Domain.Entities.ProductionPlan>>>? getProductionPlansAsync = null,
    Func<Task<DateTime?>>? getProjectStartDateAsync = null,
    Func<Task<DateTime?>>? getProjectEndDateAsync = null,
    Func<Domain.Entities.ProductionPlan, Task<List<ResourceSummary>>>? getProductionPlanResourceSummaryAsync = null,
    Func<Domain.Entities.ProductionPlan, Task>? saveProductionPlanAsync = null,
    Func<Domain.Entities.ProductionPlan, Task>? deleteProductionPlanAsync = null,
    Func<ProductionPlanItem, Task>? saveProductionPlanItemAsync = null,
    Func<ProductionPlanItem, Task<bool>>? deleteProductionPlanItemAsync = null,
    Func<Right, bool>? checkRight = null,
    Func<Domain.Entities.ProductionPlan, Task>? reloadPlanItemsAsync = null,
    Func<List<Domain.Entities.ProductionPlan>, Domain.Entities.ProductionPlan, Task>? printAsync = null,
    Func<List<Domain.Entities.ProductionPlan>, DateTimeScale, DateTime?, DateTime?, bool, bool, bool, bool, Task>? printChartAsync = null,
    Func<Domain.Entities.ProductionPlan>? createProductionPlan = null,
    Func<DateTime?, Task>? projectStartDateChangedAsync = null,
    Func<DateTime?, Task>? projectEndDateChangedAsync = null,
    Func<Guid, List<BudgetLine>, Task>? setBudgetsAsync = null,
    Func<Domain.Entities.ProductionPlan, IProductionPlanPostSelectorView>? getPostSelectorView = null,
    Func<IResourcesPrognosisView>? getResPrognosisView = null,
    Func<IPrognosisView>? getPrognosisView = null,
    Action<HelpChapters>? showHelp = null,
    Func<Task<BudgetComparer>>? getBudgetComparerAsync = null,
    Func<Task<List<ICustomReportSource>>>? getCustomReportsAsync = null)
  {
    // The ?? keeps the caller's delegate when one was given; otherwise the method group binds to
    // the _impl instance, so the default behaviour is whatever the interface's default body for
    // that member does.
    _getBudgetsCountAsync = getBudgetsCountAsync ?? _impl.GetBudgetsCountAsync;
    _getProductionPlansAsync = getProductionPlansAsync ?? _impl.GetProductionPlansAsync;
    _getProjectStartDateAsync = getProjectStartDateAsync ?? _impl.GetProjectStartDateAsync;
    _getProjectEndDateAsync = getProjectEndDateAsync ?? _impl.GetProjectEndDateAsync;
    _getProductionPlanResourceSummaryAsync = getProductionPlanResourceSummaryAsync ?? _impl.GetProductionPlanResourceSummaryAsync;
    _saveProductionPlanAsync = saveProductionPlanAsync ?? _impl.SaveProductionPlanAsync;
    _deleteProductionPlanAsync = deleteProductionPlanAsync ?? _impl.DeleteProductionPlanAsync;
    _saveProductionPlanItemAsync = saveProductionPlanItemAsync ?? _impl.SaveProductionPlanItemAsync;
    _deleteProductionPlanItemAsync = deleteProductionPlanItemAsync ?? _impl.DeleteProductionPlanItemAsync;
    _checkRight = checkRight ?? _impl.CheckRight;
    _reloadPlanItemsAsync = reloadPlanItemsAsync ?? _impl.ReloadPlanItemsAsync;
    _printAsync = printAsync ?? _impl.PrintAsync;
    // This uses the same pattern for the eight-argument chart printer; a supplied delegate must
    // take its parameters in exactly the order PrintChartAsync passes them.
    _printChartAsync = printChartAsync ?? _impl.PrintChartAsync;
    _createProductionPlan = createProductionPlan ?? _impl.CreateProductionPlan;
    _projectStartDateChangedAsync = projectStartDateChangedAsync ?? _impl.ProjectStartDateChangedAsync;
    _projectEndDateChangedAsync = projectEndDateChangedAsync ?? _impl.ProjectEndDateChangedAsync;
    _setBudgetsAsync = setBudgetsAsync ?? _impl.SetBudgetsAsync;
    _getPostSelectorView = getPostSelectorView ?? _impl.GetPostSelectorView;
    _getResPrognosisView = getResPrognosisView ?? _impl.GetResPrognosisView;
    _getPrognosisView = getPrognosisView ?? _impl.GetPrognosisView;
    _showHelp = showHelp ?? _impl.ShowHelp;
    _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
    _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
  }

  /// <summary>
  /// Each forwarding member adds nothing of its own: exceptions, faulted tasks and return values
  /// come straight from the stored delegate.
  /// </summary>
  public Task<int> GetBudgetsCountAsync() => _getBudgetsCountAsync();

  public Task<List<Domain.Entities.ProductionPlan>> GetProductionPlansAsync() => _getProductionPlansAsync();

  public Task<DateTime?> GetProjectStartDateAsync() => _getProjectStartDateAsync();

  public Task<DateTime?> GetProjectEndDateAsync() => _getProjectEndDateAsync();

  public Task<List<ResourceSummary>> GetProductionPlanResourceSummaryAsync(Domain.Entities.ProductionPlan productionPlan) => _getProductionPlanResourceSummaryAsync(productionPlan);

  public Task SaveProductionPlanAsync(Domain.Entities.ProductionPlan plan) => _saveProductionPlanAsync(plan);

  public Task DeleteProductionPlanAsync(Domain.Entities.ProductionPlan plan) => _deleteProductionPlanAsync(plan);

  public Task SaveProductionPlanItemAsync(ProductionPlanItem planItem) => _saveProductionPlanItemAsync(planItem);

  /// <summary>
  /// The bool comes back unchanged from whichever delegate was chosen; this class gives it no
  /// meaning of its own.
  /// </summary>
  public Task<bool> DeleteProductionPlanItemAsync(ProductionPlanItem planItem) => _deleteProductionPlanItemAsync(planItem);

  public bool CheckRight(Right right) => _checkRight(right);

  public Task ReloadPlanItemsAsync(Domain.Entities.ProductionPlan plan) => _reloadPlanItemsAsync(plan);

  public Task PrintAsync(List<Domain.Entities.ProductionPlan> productionPlans, Domain.Entities.ProductionPlan current) => _printAsync(productionPlans, current);

  /// <summary>
  /// The four bool flags are passed by position in the order printDates, printPercent,
  /// printCorrCost, a3; because they share a type, swapping two of them in this call or in a
  /// supplied delegate still compiles but sends the wrong option.
  /// </summary>
  public Task PrintChartAsync(List<Domain.Entities.ProductionPlan> plans, DateTimeScale dtScale, DateTime? start, DateTime? end, bool printDates, bool printPercent, bool printCorrCost, bool a3) => _printChartAsync(plans, dtScale, start, end, printDates, printPercent, printCorrCost, a3);

  /// <summary>
  /// This member is synchronous, unlike most of the others, so the delegate must return the new
  /// plan directly.
  /// </summary>
  public Domain.Entities.ProductionPlan CreateProductionPlan() => _createProductionPlan();

  public Task ProjectStartDateChangedAsync(DateTime? startDate) => _projectStartDateChangedAsync(startDate);

  public Task ProjectEndDateChangedAsync(DateTime? startDate) => _projectEndDateChangedAsync(startDate);

  /// <summary>
  /// The planId and budgets go through exactly as given; any handling of an empty list or an
  /// unknown id is left to the delegate.
  /// </summary>
  public Task SetBudgetsAsync(Guid planId, List<BudgetLine> budgets) => _setBudgetsAsync(planId, budgets);

  public IProductionPlanPostSelectorView GetPostSelectorView(Domain.Entities.ProductionPlan plan) => _getPostSelectorView(plan);

  public IResourcesPrognosisView GetResPrognosisView() => _getResPrognosisView();

  public IPrognosisView GetPrognosisView() => _getPrognosisView();

  public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);

  public Task<BudgetComparer> GetBudgetComparerAsync() => _getBudgetComparerAsync();

  public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();

  /// <summary>
  /// It declares no members, so it compiles only because every member of IProductionPlanViewCommand
  /// has a default body in the interface; those bodies are what run when a constructor argument is
  /// omitted.
  /// </summary>
  class DefaultImplementation : IProductionPlanViewCommand
  {
  }
}
