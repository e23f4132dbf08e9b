/*
 * Declares the calculations view contract and a delegate that returns its presenter for a project,
 * an addition and a user permission. The presenter pushes budgets, the calculation groups and the
 * resource tree into the view. It controls change notification through the raise flags and reads
 * back the focused group and the sort state. Several loads are asynchronous and return Task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Calculations;

public delegate IPresenter<ICalculationsView> CalculationsFactory(Project project, Addition addition, UserPermission userPermission);

public interface ICalculationsView : IViewWithCommand<ICalculationsViewCommand>
{
    CalculationGroup CurrentCalculationGroup { get; }
    /// <summary>
    /// Set-only, so the view cannot hand the group list back; the focused group is read through
    /// CurrentCalculationGroup.
    /// </summary>
    List<CalculationGroup> CalculationGroups { set; }
    ResourceTree ResourceTree { get; set; }

    /// <summary>
    /// The bool carries the raise flag that subscribers receive.
    /// </summary>
    event Action<bool> RaiseBudgetListChangedEvents;
    event Action CalculationsChanged;

    void FilterCalculations();
    void CheckUiState();
    Task SetBudgetAsync(Budget budget);
    Task RefreshBudgetAsync(Budget budget);
    void SetAddition(Addition addition);
    void CopyAllCalculations();
    bool HasCalculationsInClipboard();
    Task PasteAllCalculationsAsync(List<Budget> list);
    void RaiseChangeEventsGlobal(bool raise);
    void RaiseChangeEventsLocal(bool raise);
    Task ReloadPeripheryAsync();
    void FireCalculationsChanged();
    void RefreshGrids();
    /// <summary>
    /// Leaving out ids passes null, so callers may select by resource ids alone.
    /// </summary>
    void SelectCalculations(Guid[] resourceIds, Guid[] ids = null);
    void ShowError(string msg, string title = null);
    bool ShowYesNoWarning(string msg, string title = null);
    /// <summary>
    /// Each pair holds a string key and a bool for one sort entry.
    /// </summary>
    KeyValuePair<string, bool>[] GetSortInfo();
}
