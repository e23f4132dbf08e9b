using System.Collections.Generic;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Database.Models;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;

/// <summary>
/// The screen for IDatabaseOptimizationView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class DatabaseOptimizationView : MeldeVanDialog, IDatabaseOptimizationView
{
    private IDatabaseOptimizationViewCommand _command;
    private readonly GridControl _gridFragmentationInfo = new() { Dock = DockStyle.Fill };

    public DatabaseOptimizationView(IDatabaseOptimizationViewCommand command)
    {
        _command = command;
        Controls.Add(_gridFragmentationInfo);
    }

    public void WithCommand(IDatabaseOptimizationViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public void SetDatabaseInfo(DatabaseInfo info) { }

    public void SetFragmentationInfo(IList<IndexStats> stats) { _gridFragmentationInfo.DataSource = stats; }
}
