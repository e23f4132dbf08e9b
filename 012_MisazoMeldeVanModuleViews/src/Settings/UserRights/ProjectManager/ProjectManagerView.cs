/*
 * Builds a fixed-size dialog with one DevExpress grid showing a number column and a name column.
 * Once the view is ready, it loads the list from its command under a progress bar. Each edited
 * cell saves its row's project at once through the same command. The handlers read _command only
 * when they run, so a command set later by WithCommand replaces the one given to the constructor.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectManager;

/// <summary>
/// Lists the projects; a name or number changed in the list is saved at once.
/// </summary>
public class ProjectManagerView : MeldeVanDialog, IProjectManagerView
{
    private IProjectManagerViewCommand _command;
    private readonly GridControl _grid = new() { Dock = DockStyle.Fill };
    private readonly GridView _gridView = new();

    public ProjectManagerView(IProjectManagerViewCommand command)
    {
        _command = command;
        Width = 600;
        Height = 400;
        _gridView.GridControl = _grid;
        _grid.MainView = _gridView;
        _grid.ViewCollection.Add(_gridView);
        _gridView.Columns.AddRange([
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = nameof(Project.Number), Visible = true },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = nameof(Project.Name), Visible = true }]);
        _gridView.CellValueChanged += async (_, e) =>
        {
            // Any row that is not a Project, including a handle with no data, is skipped and
            // nothing is saved.
            if (_gridView.GetRow(e.RowHandle) is Project project)
                await WithProgressBarAsync(() => _command.SaveProjectAsync(project));
        };
        Controls.Add(_grid);
        CreateButtons([DialogResult.OK]);
    }

    public void WithCommand(IProjectManagerViewCommand command) => _command = command;

    protected override async Task ViewReadyAsync()
    {
        // The method group binds to whatever _command holds at this moment, and the returned list
        // becomes the grid's data source.
        _grid.DataSource = await WithProgressBarAsync(_command.GetProjectsAsync);
    }
}
