/*
 * Extends the shared post selector for additions. When the view is ready, it runs the command's
 * ViewReadyAsync under a progress bar, which fills Budgets. It then appends the price and cost
 * group columns, shows the addition panel and loads the budgets. Chosen posts are stamped with the
 * copy-with-chapter checkbox before they are passed on.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Addition;

public class AdditionPostSelectorView : PostSelectorView, IAdditionPostSelectorView
{
    private IAdditionPostSelectorViewCommand _command;

    public AdditionPostSelectorView(IAdditionPostSelectorViewCommand command) : base(command) => _command = command;

    /// <summary>
    /// Hiding the base WithCommand keeps the typed command in _command while still handing it to
    /// the base class.
    /// </summary>
    public new void WithCommand(IAdditionPostSelectorViewCommand command)
    {
        _command = command;
        base.WithCommand(command);
    }

    protected override async Task ViewReadyAsync()
    {
        await base.ViewReadyAsync();
        // Awaited before LoadBudgets below, because the presenter's callback is what assigns
        // Budgets.
        await WithProgressBarAsync(_command.ViewReadyAsync, false);

        GcPosts.ForceInitialize();

        GvPosts.BeginUpdate();
        // Setting VisibleIndex to the current visible count puts each column last, so the three
        // columns are appended in this order.
        ColUnitPrice.VisibleIndex = GvPosts.VisibleColumns.Count;
        ColPostPrice.VisibleIndex = GvPosts.VisibleColumns.Count;
        ColCostGroup.VisibleIndex = GvPosts.VisibleColumns.Count;
        PanelAddition.Visible = true;
        GvPosts.EndUpdate();

        DisableColumnChooser();
        LoadBudgets(Budgets);
    }

    protected override void OnPostsSelected(List<Budget> list)
    {
        list.ForEach(p => p.CopyWithChapter = ChkCopyWithChapter.Checked);
        base.OnPostsSelected(list);
    }
}
