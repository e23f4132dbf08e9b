/*
 * View contract for an addition screen. Most members reload one data area asynchronously,
 * connected changes reload for a single addition id, and unread notes can be shown.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.Addition;

public interface IAdditionView : IViewWithCommand<IAdditionViewCommand>
{
    Task ReloadTimeworkAsync();

    Task ReloadProjectAsync();

    Task ReloadBudgetsAsync();

    Task ReloadAdditionsWithInvoicesAsync();

    Task ReloadAdditionsAsync();

    Task ReloadConnectedChangesAsync(Guid additionId);

    Task ShowUnreadNotesAsync();
}
