/*
 * Declares the descriptions view contract and a delegate that returns its presenter for a project
 * id and a user permission. The presenter sets the budget and the addition mode and saves plain or
 * template text through asynchronous members. It toggles change events, and the view raises
 * RaiseBudgetListChangedEvents with a flag.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.Xml.Description.Models;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;

public delegate IPresenter<IDescriptionsView> DescriptionsFactory(Guid projectId, UserPermission userPermission);

public interface IDescriptionsView : IViewWithCommand<IDescriptionsViewCommand>
{
    bool IsAdditionMode { get; }
    void HighlightNote(Guid id);
    Task SetBudgetAsync(Budget budget);
    Task SetViewStateAsync();

    Task SetAdditionModeAsync(bool readOnly);
    Task SaveDescriptionPlainAsync(Guid budgetId, string text);
    /// <summary>
    /// The parameter type is written fully qualified, which keeps the name Text tied to the
    /// description models namespace.
    /// </summary>
    Task GenerateDescriptionAsync(Misazo.MeldeVan.Xml.Description.Models.Text text);
    Task SaveWorkCodeTextEditAsync(DescriptionTemplate template);
    Task ProjectModifiedAsync();
    /// <summary>
    /// The raise flag passed here governs whether the view emits change events.
    /// </summary>
    void RaiseChangeEvents(bool raise);

    event Action<bool> RaiseBudgetListChangedEvents;
}
