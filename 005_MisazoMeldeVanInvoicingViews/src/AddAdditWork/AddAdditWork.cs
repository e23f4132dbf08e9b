/*
 * Builds a read-only, multi-select grid of additions inside a dialog and fills it from the command
 * only after the dialog is shown. It then reports the ids of the rows the user selected. The
 * command can be swapped with WithCommand before showing, because the shown handler reads the
 * field when it runs.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.AddAdditWork;

/// <summary>
/// Lets the user pick the additions whose work is invoiced on a new addition-work invoice. The list
/// is asked from the command when the dialog opens; AdditionIds holds the rows selected on OK.
/// </summary>
[Localization("5e2d7c41-9a8b-4f36-a1c2-d3e4f5a6b7c8")]
public class AddAdditWork : MeldeVanDialog, IAddAdditWork
{
    private readonly ILayoutManager _layoutManager;
    private IAddAdditWorkCommand _command;
    private readonly GridControl _grid = new() { Dock = DockStyle.Fill };
    private readonly Misazo.MeldeVan.Controls.GridView _view = new();

    public AddAdditWork(ILayoutManager layoutManager, IAddAdditWorkCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;

        Caption = Resources.Additions;
        Size = new System.Drawing.Size(600, 400);
        _grid.MainView = _view;
        _view.GridControl = _grid;
        _view.OptionsBehavior.Editable = false;
        // Multi-select lets several additions be picked at once.
        _view.OptionsSelection.MultiSelect = true;
        _view.OptionsView.ShowGroupPanel = false;
        _view.Columns.AddRange(new[]
        {
            new GridColumn { FieldName = "Number", Caption = Resources.AdditionNumber, Visible = true, VisibleIndex = 0 },
            new GridColumn { FieldName = "Name", Caption = Resources.Name, Visible = true, VisibleIndex = 1 }
        });
        Controls.Add(_grid);

        CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel });
        this.OnAsyncShown(async (_, _) =>
        {
            // Loading waits until the dialog is shown and runs under its progress bar, and the
            // saved layout is applied only after the rows are bound.
            _grid.DataSource = await WithProgressBarAsync(_command.GetAdditionsAsync);
            _layoutManager.ApplyLayout(_view);
        });
    }

    public void WithCommand(IAddAdditWorkCommand command) => _command = command;

    /// <summary>
    /// The value is read from the grid's current selection on every access, so it reflects the
    /// selection at the moment it is read; with no rows selected it is an empty array.
    /// </summary>
    public Guid[] AdditionIds => _view.GetSelectedRows<Domain.Entities.Addition>().Select(a => a.Id).ToArray();
}
