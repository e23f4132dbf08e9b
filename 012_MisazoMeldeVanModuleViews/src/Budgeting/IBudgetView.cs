/*
 * Declares the main budget view contract and a delegate that returns its presenter for a project
 * id. The presenter supplies budgets, standards, cost groups, settings, description texts and
 * tender links. It reads back the current row, the selection, the revision, the filtered list and
 * the sort state. The view raises Loaded and BudgetModified, and the presenter drives reloads of
 * the related panels through the asynchronous members.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

public delegate IPresenter<IBudgetView> BudgetFactory(Guid projectId);

public interface IBudgetView : IViewWithCommand<IBudgetViewCommand>
{
    CalculationGroup CurrentCalculationGroup    { get; }
    SelectedChapterArgs SelectedChapter         { get; }
    Misazo.MeldeVan.Domain.Entities.Revision CurrentRevision { get; }
    /// <summary>
    /// FilteredBudgets, AllActiveBudgets and AllBudgets are separate read-only lists, so callers
    /// choose which subset they work on.
    /// </summary>
    List<Budget> FilteredBudgets                { get; }
    List<Budget> AllActiveBudgets               { get; }
    List<Budget> AllBudgets                     { get; }
    List<Standard> Standards                    { get; set; }
    /// <summary>
    /// Set-only like ProjectSettings and UserDefinedSchema: the presenter writes these values but
    /// cannot read them back through this contract.
    /// </summary>
    List<CostGroup> CostGroups                  { set; }
    ReadOnlyDefaultProjectSettings ProjectSettings { set; }

    /// <summary>
    /// Maps a budget id to its plain description string.
    /// </summary>
    Dictionary<Guid, string> DescriptionPlains      { get; set; }

    HashSet<Guid> BudgetsConnectedToTender          { get; set; }
    /// <summary>
    /// The tuple's array element compares by reference under default tuple equality, so two entries
    /// with equal ids but different array instances stay distinct in this set.
    /// </summary>
    HashSet<(Guid BudgetId, Guid ContractTenderId, Guid[] CalculationIds)> BudgetsWithTenderCalculations { get; set; }
    IOpenApiSchema UserDefinedSchema                { set; }
    bool EnableGeminiConnected                      { set; }

    Task SetAllBudgetsAsync(List<Budget> budgets);
    Budget GetCurrentBudgetRow();
    List<Budget> GetSelectedBudgets();
    void RefreshBudgetGridData();
    Task SetViewStateAsync();
    void SetFocusedBudget(Guid budgetId);
    void SetProjectCheckButtons();
    /// <summary>
    /// Budget and calculation sort info are read separately, each as key and bool pairs.
    /// </summary>
    KeyValuePair<string, bool>[] GetBudgetSortInfo();
    KeyValuePair<string, bool>[] GetCalculationSortInfo();
    /// <summary>
    /// The openRevision flag is passed through alongside the revision id.
    /// </summary>
    Task SetRevisionAsync(Guid revisionId, bool openRevision);
    bool ShowYesNoWarning(string msg, string title = null);
    void ShowError(string msg, string title = null);
    void ShowWarning(string msg, string title = null);
    (bool Continue, bool Renumber) OpenDeleteBudget();
    Task ReloadPostNrEditorAsync();
    /// <summary>
    /// With loadBudget false the addition is set without that flag's load requested.
    /// </summary>
    Task SetAdditionAsync(Addition addition, bool loadBudget);
    /// <summary>
    /// Calling with no argument passes false.
    /// </summary>
    void ToggleFloatingPanels(bool show = false);
    Task ReloadPriceRequestsAsync();
    void SetupMarket(ProductMarket market);
    void ShowUnreadNotes();
    Task ProjectModifiedAsync();

    event Action Loaded;
    event EventHandler BudgetModified;
}
