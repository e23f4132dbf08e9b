/*
 * Shows SQL command statistics in a read-only DevExpress grid with one column per statistic. The
 * grid is bound to a BindingList, so each SetStatistics call appends a row and the grid updates
 * through the list's change notifications without rebinding. Nothing is ever removed, so the list
 * grows for as long as the control lives.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Infrastructure.Services;

namespace Misazo.MeldeVan.Module.Views.SqlProfiler;

/// <summary>
/// Lists the SQL commands the presenter pushes, one row per executed command, newest last.
/// </summary>
public class SqlProfilerView : UserControlEx, ISqlProfilerView
{
    /// <summary>
    /// Rows are kept in the order SetStatistics was called.
    /// </summary>
    private readonly BindingList<SqlCommandStatistics> _statistics = new();
    private readonly GridControl _grid = new() { Dock = DockStyle.Fill };
    private readonly GridView _gridView = new();

    public SqlProfilerView()
    {
        _gridView.GridControl = _grid;
        _grid.MainView = _gridView;
        _grid.ViewCollection.Add(_gridView);
        // Editing is turned off for the whole view, so users cannot change any cell.
        _gridView.OptionsBehavior.Editable = false;
        _gridView.Columns.AddRange([
            new GridColumn { FieldName = nameof(SqlCommandStatistics.ExecutionTime), Visible = true },
            new GridColumn { FieldName = nameof(SqlCommandStatistics.CommandText), Visible = true },
            new GridColumn { FieldName = nameof(SqlCommandStatistics.Parameters), Visible = true },
            new GridColumn { FieldName = nameof(SqlCommandStatistics.ServerRoundtrips), Visible = true },
            new GridColumn { FieldName = nameof(SqlCommandStatistics.SelectRows), Visible = true },
            new GridColumn { FieldName = nameof(SqlCommandStatistics.IduRows), Visible = true },
            new GridColumn { FieldName = nameof(SqlCommandStatistics.BytesReceived), Visible = true }]);
        _grid.DataSource = _statistics;
        Controls.Add(_grid);
    }

    /// <summary>
    /// Adding a row raises the list's change event, which is what adds the row to the grid.
    /// </summary>
    public void SetStatistics(SqlCommandStatistics statistics) => _statistics.Add(statistics);
}
