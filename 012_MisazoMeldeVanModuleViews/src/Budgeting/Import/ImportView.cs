using System.Drawing;
using System.Reactive.Linq;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Import;

/// <summary>
/// The budget import window: the spreadsheet on top, the column mapping docked on the left, and
/// below it the rows read with the mapping, evaluated against the budget (row indicator: new,
/// already imported or invalid). Import sends the rows and raises the budget change.
/// </summary>
public partial class ImportView : UserControlWithProgressBar, IImportView
{
    private IImportViewCommand _command;
    private IImportMappingView _mappingView;
    private string _filename;
    private List<BudgetImportItem> _spreadsheetBudgets = new List<BudgetImportItem>();

    public ImportView(IImportViewCommand command)
    {
        _command = command;
        InitializeComponent();

        grdvBudget.ApplyIconForRowIndicator<BudgetImportItem>(b => b switch
        {
            null => null,
            { Valid: false } => Images.Properties.Resources.cancel_16x16,
            { Existing: true } => Images.Properties.Resources.apply_16x16,
            _ => Images.Properties.Resources.add_16x16
        });
        btnImport.OnAsyncClick(btnImport_ClickAsync);
    }

    public void WithCommand(IImportViewCommand command) => _command = command;

    private List<BudgetImportItem> ImportItems
    {
        get => bindSrcBudget.DataSource as List<BudgetImportItem> ?? new List<BudgetImportItem>();
        set
        {
            bindSrcBudget.DataSource = value;
            grdvBudget.RefreshData();
        }
    }

    private BudgetSpreadsheetMapping Template => _mappingView.CurrentTemplate;

    /// <summary>
    /// The identity fields of the template that are mapped to a column; rows are matched against
    /// the budget by these.
    /// </summary>
    private string[] Identities => _mappingView.BudgetMappings
        .Where(c => c.IsIdentity && !c.IsDynamic && !string.IsNullOrEmpty(c.Heading))
        .Select(c => c.PropertyName)
        .ToArray();

    protected override Task ViewReadyAsync()
    {
        var workbook = spreadsheetControl1.Document;
        ImportItems = new List<BudgetImportItem>();
        btnImport.Enabled = false;

        _mappingView = _command.GetImportMappingView();
        _mappingView.Dock = DockStyle.Fill;
        // The headings and the spreadsheet handlers need the mapping view's field list, so they
        // are set up once it is ready.
        _mappingView.RunAfterViewReady(async () =>
        {
            _mappingView.SetHeadings(workbook.Worksheets.ActiveWorksheet.GetHeadings());
            await PopulateColumnsAsync(grdvBudget);
            spreadsheetControl1.PopupMenuShowing += SpreadsheetOnPopupMenuShowing;
            spreadsheetControl1.CustomDrawColumnHeader += SpreadsheetOnCustomDrawColumnHeader;
        });
        _mappingView.CreateControl();
        dockPanel1.Controls.Add((Control)_mappingView);

        var sheetChanged = Observable.FromEventPattern<ActiveSheetChangedEventHandler, ActiveSheetChangedEventArgs>(
                h => workbook.ActiveSheetChanged += h,
                h => workbook.ActiveSheetChanged -= h)
            .Select(c => c.Sender);
        var contentChanged = Observable.FromEventPattern(
                h => workbook.ContentChanged += h,
                h => workbook.ContentChanged -= h)
            .Select(c => c.Sender);
        var mappingChangedEvents = Observable.FromEventPattern(
                h => _mappingView.MappingChanged += h,
                h => _mappingView.MappingChanged -= h);

        // Sheet switches, edits and mapping changes are throttled together, so a burst of them
        // reads and evaluates the sheet once; the result is brought back to the UI thread.
        var readBudgets = Observable.Merge(sheetChanged, contentChanged, mappingChangedEvents.Select(c => c.Sender))
            .Throttle(TimeSpan.FromMilliseconds(500))
            .ObserveOn(SynchronizationContext.Current)
            .SubscribeTask(async _ =>
            {
                _spreadsheetBudgets = await WithProgressBarAsync(() => ReadBudgetsAsync(workbook.Worksheets.ActiveWorksheet, _mappingView.BudgetMappings), false);
                ImportItems = _spreadsheetBudgets;
                UpdateViewState();
            });

        // Titles, header drawing and grid columns follow a mapping change at once.
        var mappingChanged = mappingChangedEvents.SubscribeTask(async _ =>
        {
            spreadsheetControl1.Refresh();
            gcSpreadsheet.Text = string.IsNullOrEmpty(_filename) ? null : $"{Resources.BudgetsInFile}: {Path.GetFileName(_filename)}";
            gcBudgetsImport.Text = Template != null ? $"{Resources.RowsToImportWithTemplate}: {Template.TemplateName}" : null;
            await PopulateColumnsAsync(grdvBudget);
        });

        DisposeWith(_mappingView, readBudgets, mappingChanged);
        return Task.CompletedTask;
    }

    public void LoadDocument(string file)
    {
        if (!string.IsNullOrEmpty(file) && File.Exists(file))
        {
            spreadsheetControl1.Document.LoadDocument(file);
            foreach (var sheet in spreadsheetControl1.Document.Worksheets)
            {
                sheet.Cells.Alignment.WrapText = true;
            }
        }
        // The name is kept even when the file is missing, because the panel title is built from it.
        _filename = file;
    }

    private async Task btnImport_ClickAsync(object sender, EventArgs e)
    {
        btnImport.Enabled = false;
        // The grid is not refreshed from list changes while the import runs.
        bindSrcBudget.RaiseListChangedEvents = false;
        try
        {
            await WithProgressBarAsync(() => _command.ImportAsync(ImportItems));
        }
        finally
        {
            bindSrcBudget.RaiseListChangedEvents = true;
        }
        ShowInfo(Resources.DataImportFinishedSuccessfully);
        _command.RaiseBudgetChanged();
        // Disposing the view closes the import window.
        Dispose();
    }

    /// <summary>
    /// One item per row of the sheet's data range below the headings, read with the mapped columns, then evaluated:
    /// rows already in the budget are marked existing, rows lacking a required value invalid.
    /// </summary>
    private async Task<List<BudgetImportItem>> ReadBudgetsAsync(Worksheet worksheet, IEnumerable<SpreadsheetMapping> budgetMappings)
    {
        var budgets = new List<BudgetImportItem>();
        var mappings = budgetMappings.Where(c => !string.IsNullOrEmpty(c.Heading)).ToArray();
        // With no mapped headings nothing can be read.
        if (mappings.Length == 0)
        {
            return budgets;
        }

        var schema = await _command.GetBudgetSchemaAsync();
        var range = worksheet.GetDataRange();
        // The first row holds the headings.
        for (var i = range.TopRowIndex + 1; i <= range.BottomRowIndex; i++)
        {
            // The schema defaults go in first, so the mapped user-defined values replace them.
            var item = new BudgetImportItem();
            item.AddJsonProperties(schema);
            foreach (var mapping in mappings)
            {
                mapping.SetValue(worksheet.Rows[i], item);
            }

            budgets.Add(item);
        }

        await _command.EvaluateAsync(budgets, Identities);
        return budgets;
    }

    private async Task PopulateColumnsAsync(DevExpress.XtraGrid.Views.Grid.GridView view)
    {
        view.Columns.Clear();
        foreach (var mapping in _mappingView.BudgetMappings.Where(c => !c.IsDynamic))
        {
            mapping.AddColumn(view);
        }

        var schema = await _command.GetBudgetSchemaAsync();
        view.AddSchemaColumns(schema, false, false);
        ReorderColumns(_mappingView.BudgetMappings, view.Columns);
    }

    private void UpdateViewState()
    {
        // Only valid rows that are not in the budget yet are imported.
        btnImport.Enabled = ImportItems.Any(c => c.Valid && !c.Existing);
    }

    private void SpreadsheetOnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        // The cell menu offers one entry per field; choosing one maps the active cell's column to
        // that field.
        if (e.MenuType != SpreadsheetMenuType.Cell)
        {
            return;
        }

        var sheet = (SpreadsheetControl)sender;
        var heading = sheet.ActiveWorksheet.Columns[sheet.ActiveCell.ColumnIndex].Heading;
        _mappingView.BudgetMappings.ForEach((mapping, i) =>
        {
            var item = new SpreadsheetMenuItem(mapping.Label, (_, _) => _mappingView.SetHeading(i, heading))
            {
                BeginGroup = i == 0
            };
            e.Menu.Items.Add(item);
        });
    }

    private void SpreadsheetOnCustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
    {
        var sheet = (SpreadsheetControl)sender;
        var heading = sheet.ActiveWorksheet.Columns[e.ColumnIndex].Heading;
        var mapping = _mappingView.BudgetMappings.FirstOrDefault(c => c.Heading == heading);
        // Mapped columns show "heading (label)" in blue; the others keep the default drawing.
        if (mapping is not null)
        {
            using var stringFormat = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter
            };
            e.Cache.DrawString($"{heading} ({mapping.Label})", e.Font, e.Cache.GetSolidBrush(Color.Blue), e.Bounds, stringFormat);
            e.Handled = true;
        }
    }

    private void spreadsheetControl1_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
    {
        // Links in the sheet are not followed.
        e.Handled = true;
    }

    /// <summary>
    /// The row indicator's tooltip tells what the import does with the row, or which fields are
    /// missing.
    /// </summary>
    private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        if (e.SelectedControl != grdcBudget || grdcBudget.IsDisposed ||
            grdcBudget.GetViewAt(e.ControlMousePosition) is not DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            return;
        }

        var hitInfo = view.CalcHitInfo(e.ControlMousePosition);
        if (hitInfo is null || hitInfo.HitTest != GridHitTest.RowIndicator ||
            view.GetRow(hitInfo.RowHandle) is not BudgetImportItem item)
        {
            return;
        }

        var text = item switch
        {
            { Valid: false } => "Missing: " + string.Join(", ", item.InvalidProperties.Select(p =>
                _mappingView.BudgetMappings.FirstOrDefault(m => m.PropertyName == p)?.Label ?? p)),
            { Existing: true } => Resources.AlreadyImportedRow,
            _ => Resources.ValidRowReadyForImport
        };
        e.Info = new ToolTipControlInfo(hitInfo.HitTest.ToString() + hitInfo.RowHandle, text);
    }

    private static void ReorderColumns(IEnumerable<SpreadsheetMapping> mappings, IEnumerable<GridColumn> columns)
    {
        // Required fields come first, then optional ones that are mapped; columns of other fields
        // get -1, which hides them.
        var map = mappings.Where(c => !c.IsOptional || !string.IsNullOrEmpty(c.Heading)).OrderBy(c => c.IsOptional)
            .ToArray();
        foreach (var (column, visibleIndex) in columns.Select(c => (Column: c, VisibleIndex: Array.FindIndex(map, m => m.PropertyName == c.FieldName))).OrderBy(c => c.VisibleIndex).ToArray())
        {
            column.VisibleIndex = visibleIndex;
        }
    }
}
