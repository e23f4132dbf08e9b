/*
 * Shows a loaded spreadsheet beside a read-only grid of budget rows parsed from its active
 * worksheet, with a docked mapping panel that assigns worksheet columns to import fields.
 * ViewReadyAsync merges sheet switches, cell edits and mapping changes into one throttled stream
 * that re-reads the worksheet through ReadBudgetsAsync and rebinds the grid. Mapping changes also
 * rebuild the grid columns and captions. The import button hands the current rows to the command,
 * rebinds the parsed rows, reports success, raises a budget-changed notification and disposes the
 * view. _command must be set before ViewReadyAsync runs, because it supplies the mapping view, the
 * budget schema and the rich-text factory.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.OpenApi;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;
#pragma warning disable VSTHRD101 // Avoid unsupported async delegates

namespace Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;

[Localization("0E5CCD5E-5BC9-42D9-B55E-19FD1E950D1B")]
public class AmaImportView : UserControlWithProgressBar, IAmaImportView
{
    public AmaImportView(IAmaImportViewCommand command)
    {
        _command = command;
        InitializeComponent();
        // OnAsyncClick lets the handler return a Task; InitializeComponent wires only the
        // hyperlink event.
        btnImport.OnAsyncClick(btnImport_ClickAsync);
    }

    /// <summary>
    /// Later calls use the new command, but the mapping view already fetched in ViewReadyAsync is
    /// kept.
    /// </summary>
    public void WithCommand(IAmaImportViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// The designer binds the source to typeof(BudgetImportItem), so the getter yields null until
    /// ViewReadyAsync assigns a list; the setter refreshes the grid so a new list shows at once.
    /// </summary>
    private List<BudgetImportItem> ImportItems
    {
        get => bindSrcBudget.DataSource as List<BudgetImportItem>;
        set
        {
            bindSrcBudget.DataSource = value;
            grdvBudget.RefreshData();
        }
    }

    /// <summary>
    /// Reads through _mappingView, so it can be used only after ViewReadyAsync has set that field;
    /// it may be null when no template is chosen.
    /// </summary>
    private BudgetSpreadsheetMapping Template => _mappingView.CurrentTemplate;

    private IAmaImportViewCommand _command;
    private string _filename;
    private IAmaImportMappingView _mappingView;

    /// <summary>
    /// Last parse result, kept apart from the bound list so the grid can be rebuilt from a fresh
    /// copy after an import.
    /// </summary>
    private IEnumerable<BudgetImportItem> _spreadsheetBudgets = new List<BudgetImportItem>();
    private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();

    protected override Task ViewReadyAsync()
    {
        var workbook = spreadsheetControl1.Document;

        // An empty list is bound first so UpdateViewState and the import handler find a list
        // before the first read finishes.
        ImportItems = new List<BudgetImportItem>();

        _mappingView = _command.GetImportMappingView();
        _mappingView.Dock = DockStyle.Fill;
        _mappingView.CreateControl();
        _mappingView.HeadingPopUp += (_, items) =>
        {
            // Fills the mapping view's heading choices with the column headings of the currently
            // active worksheet.
            var headings = spreadsheetControl1.Document.Worksheets.ActiveWorksheet.GetHeadings();
            items.AddRange(headings);
        };
        // The spreadsheet menu and header handlers are hooked only here, after the columns exist,
        // since both read _mappingView.Mappings.
        _mappingView.RunAfterViewReady(async () =>
        {
            await WithProgressBarAsync(() => PopulateColumnsAsync(grdvBudget), false);
            ReorderColumns(_mappingView.Mappings, grdvBudget.Columns);
            spreadsheetControl1.PopupMenuShowing += SpreadsheetOnPopupMenuShowing;
            spreadsheetControl1.CustomDrawColumnHeader += SpreadsheetOnCustomDrawColumnHeader;
        });

        dockPanel1.Controls.Add((Control)_mappingView);

        // Each stream keeps only the sender; the handler ignores it and always re-reads the active
        // worksheet with the current mappings.
        var sheetChangeObservable = Observable.FromEventPattern<ActiveSheetChangedEventHandler, ActiveSheetChangedEventArgs>(
                h => workbook.ActiveSheetChanged += h,
                h => workbook.ActiveSheetChanged -= h)
            .Select(c => c.Sender);
        var contentChangedObservable = Observable.FromEventPattern(
                h => workbook.ContentChanged += h,
                h => workbook.ContentChanged -= h)
            .Select(c => c.Sender);
        var mappingChangedEvents = Observable.FromEventPattern(
                h => _mappingView.MappingChanged += h,
                h => _mappingView.MappingChanged -= h);
        var mappingChangedObservable = mappingChangedEvents
            .Select(c => c.Sender);

        var sheetObservables = Observable.Merge(sheetChangeObservable, contentChangedObservable, mappingChangedObservable);

        // Throttle turns a burst, e.g. several cell edits in quick succession, into one read 500
        // ms after the last event; it fires on a timer thread, so ObserveOn returns to the UI
        // context captured here.
        _compositeDisposable.Add(sheetObservables.Throttle(TimeSpan.FromMilliseconds(500))
            .ObserveOn(SynchronizationContext.Current)
            .SubscribeTask(async _ =>
            {
                _spreadsheetBudgets = await WithProgressBarAsync(() => ReadBudgetsAsync(workbook.Worksheets.ActiveWorksheet, _mappingView.Mappings), false);
                ImportItems = _spreadsheetBudgets.ToList();
                UpdateViewState();
            }));

        // Unthrottled, so captions and columns follow a mapping change at once; the same events
        // also reach the throttled read above. Refresh redraws the spreadsheet column headers with
        // the new labels.
        _compositeDisposable.Add(mappingChangedEvents.SubscribeTask(async _ =>
        {
            spreadsheetControl1.Refresh();
            gcSpreadsheet.Text = string.IsNullOrEmpty(_filename) ? null : $"{Resources.BudgetsInFile}: {Path.GetFileName(_filename)}";
            gcBudgetsImport.Text = Template != null ? $"{Resources.RowsToImportWithTemplate}: {Template.TemplateName}" : null;
            await PopulateColumnsAsync(grdvBudget);
            ReorderColumns(_mappingView.Mappings, grdvBudget.Columns);
        }));

        // Ties the subscriptions and the mapping view to this view's lifetime.
        DisposeWith(_compositeDisposable, _mappingView);
        return Task.CompletedTask;
    }

    private async Task btnImport_ClickAsync(object sender, EventArgs e)
    {
        // Button, progress bar and grid notifications are switched off while the command works on
        // the bound list. If ImportAsync throws, only list-change events are restored before the
        // exception leaves.
        btnImport.Enabled = false;
        ShowProgressBar(true);
        layoutControl1.Update();
        RaiseListChangedEvents(false);
        try
        {
            await _command.ImportAsync(ImportItems);
            btnImport.Enabled = true;
            HideProgressBar();
            layoutControl1.Update();
        }
        finally
        {
            RaiseListChangedEvents(true);
        }
        // Rebinding a fresh copy of the parsed rows replaces whatever the command left in the
        // bound list.
        ImportItems = _spreadsheetBudgets.ToList();
        UpdateViewState();
        this.ShowInfo(Resources.DataImportFinishedSuccessfully);
        _command.RaiseBudgetChanged();
        // The view disposes itself after a successful import.
        Dispose();
    }

    private async Task PopulateColumnsAsync(DevExpress.XtraGrid.Views.Grid.GridView view)
    {
        view.Columns.Clear();
        // Dynamic mappings get no column here; the schema adds its own columns afterwards.
        foreach (var mapping in _mappingView.Mappings.Where(c => !c.IsDynamic))
        {
            mapping.AddColumn(view);
        }

        var schema = await _command.GetBudgetSchemaAsync();
        view.AddSchemaColumns(schema, false, false);
    }

    private void SpreadsheetOnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        if (e.MenuType != SpreadsheetMenuType.Cell)
        {
            return;
        }

        var sheet = (SpreadsheetControl)sender;

        var heading = sheet.ActiveWorksheet.Columns[sheet.ActiveCell.ColumnIndex].Heading;
        // One menu item per mapping; picking item i sets mapping i's heading to the clicked cell's
        // column heading. BeginGroup on the first item separates them from the built-in entries.
        _mappingView.Mappings.ForEach((mapping, i) =>
        {
            var item = new SpreadsheetMenuItem(mapping.Label, (_, _) =>
            {
                _mappingView.SetHeading(i, heading);
            })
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
        // If several mappings share a heading, the first one supplies the label.
        var name = _mappingView.Mappings.FirstOrDefault(c => c.Heading == heading);
        if (name is not null)
        {
            // Column C mapped to label "Quantity" draws "C (Quantity)" in blue; unmapped columns
            // keep default drawing because Handled stays false.
            var n = $"{heading} ({name.Label})";
            using var stringFormat = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter
            };
            e.Cache.DrawString(n, e.Font, e.Cache.GetSolidBrush(Color.Blue), e.Bounds, stringFormat);
            e.Handled = true;
        }
    }

    private void spreadsheetControl1_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
    {
        // Marking the click handled keeps the spreadsheet from acting on links in the loaded file.
        e.Handled = true;
    }

    private void UpdateViewState()
    {
        btnImport.Enabled = ImportItems.Count != 0;
    }

    private void RaiseListChangedEvents(bool raise)
    {
        // With this off, the binding source stops notifying the grid of list changes.
        bindSrcBudget.RaiseListChangedEvents = raise;
    }

    private async Task<IEnumerable<BudgetImportItem>> ReadBudgetsAsync(Worksheet worksheet, IEnumerable<SpreadsheetMapping> budgetMappings)
    {
        var budgets = new List<BudgetImportItem>();

        // Mappings without a heading are ignored; when none remain, an empty list is returned
        // without reading the sheet.
        var mappings = budgetMappings.Where(c => !string.IsNullOrEmpty(c.Heading)).ToArray();
        if (mappings.Length == 0)
        {
            return budgets;
        }

        var range = worksheet.GetDataRange();
        var selectedRanges = spreadsheetControl1.GetSelectedRanges();

        var schema = await _command.GetBudgetSchemaAsync();

        BudgetImportItem parent = null;
        using var textController = _command.GetRichTextFactory().Create();
        for (var i = range.TopRowIndex; i <= range.BottomRowIndex; i++)
        {
            // Each row becomes a scratch item that mappings fill; Selected is true when the row
            // lies inside any range selected in the spreadsheet control.
            var item = new BudgetImportItem
            {
                Selected = selectedRanges.Any(r => i >= r.TopRowIndex && i <= r.BottomRowIndex)
            };
            item.AddJsonProperties(schema);
            foreach (var mapping in mappings)
            {
                mapping.SetValue(worksheet.Rows[i], item);
            }

            // A row with a unit name is a post; one without a unit but with a post number is a
            // chapter; any other row continues the current item's description.
            var isPost = !string.IsNullOrEmpty(item.UnitName);
            var isChapter = !isPost && !string.IsNullOrWhiteSpace(item.PostNr);
            // A new post or chapter closes the previous item: its collected rich text is stored
            // and the text document is reset.
            if (parent is not null && (isPost || isChapter))
            {
                parent.DescriptionRtf = textController.Rtf();
                parent.Description = textController.Plain();
                textController.CreateNewDocument();
            }

            if (isChapter)
            {
                parent = new BudgetImportItem
                {
                    ChapterCode = item.PostNr,
                    ChapterName = item.Description,
                    IsChapterPost = true,
                    PostNr = item.PostNr,
                    JsonProperties = item.JsonProperties
                };
                budgets.Add(parent);
            }
            else if (isPost && parent is not null)
            {
                // Posts are numbered from the previous item: after chapter "12" whose SequenceNr1
                // is 0, three posts get PostNr "121", "122" and "123". A unit of "-" is stored as
                // null.
                parent = new BudgetImportItem
                {
                    ChapterCode = parent.ChapterCode,
                    ChapterName = parent.ChapterName,
                    IsChapterPost = false,
                    SequenceNr1 = parent.SequenceNr1 + 1,
                    UnitName = item.UnitName == "-" ? null : item.UnitName,
                    Quantity = item.Quantity,
                    UnitPrice = item.UnitPrice,
                    JsonProperties = item.JsonProperties
                };
                parent.PostNr = $"{parent.ChapterCode}{parent.SequenceNr1}";
                budgets.Add(parent);
            }

            // Rows before the first chapter, including post rows, produce nothing and add no text.
            if (parent is null)
            {
                continue;
            }

            if (string.IsNullOrWhiteSpace(item.Description))
            {
                // A blank description row contributes a picture anchored at that row in column
                // index 1, if one exists.
                var picture = worksheet.Pictures.FirstOrDefault(p => p.TopLeftCell.RowIndex == i && p.TopLeftCell.ColumnIndex == 1);
                if (picture?.Image?.NativeImage != null)
                {
                    textController.Edit(d => d.Images.Append(picture.Image.NativeImage));
                }
            }
            else
            {
                // Chapter rows also add their own text here, passing isChapter as the final flag.
                textController.AppendPlain(item.Description, "Arial", 10, isChapter).AppendParagraph();
            }
        }

        // The last item has no following row to close it, so its text is stored here.
        if (parent is not null)
        {
            parent.DescriptionRtf = textController.Rtf();
            parent.Description = textController.Plain();
        }

        return budgets;
    }

    public void LoadDocument(string file)
    {
        // A missing or nonexistent file loads nothing, but its name is still kept for the caption,
        // which updates on the next mapping change.
        if (!string.IsNullOrEmpty(file) && File.Exists(file))
        {
            spreadsheetControl1.Document.LoadDocument(file);
            foreach (var sheet in spreadsheetControl1.Document.Worksheets)
            {
                sheet.Cells.Alignment.WrapText = true;
            }
        }
        _filename = file;
    }

    private static void ReorderColumns(IEnumerable<SpreadsheetMapping> mappings, IEnumerable<GridColumn> columns)
    {
        // Required mappings plus optional ones that have a heading, required first since false
        // sorts before true. With required A, optional B with a heading and optional C without,
        // map is [A, B].
        var map = mappings.Where(c => !c.IsOptional || !string.IsNullOrEmpty(c.Heading)).OrderBy(c => c.IsOptional)
            .ToArray();
        // A column matching no mapping's PropertyName gets -1, which hides it in the grid; indexes
        // are assigned in ascending order.
        foreach (var (column, visibleIndex) in columns.Select(c => (Column: c, VisibleIndex: Array.FindIndex(map, m => m.PropertyName == c.FieldName))).OrderBy(c => c.VisibleIndex).ToArray())
        {
            column.VisibleIndex = visibleIndex;
        }
    }

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(AmaImportView));
        splitContainerControl1 = new SplitContainerControl();
        gcSpreadsheet = new GroupControl();
        spreadsheetControl1 = new SpreadsheetControl();
        splitContainerControl2 = new SplitContainerControl();
        panelControl1 = new PanelControl();
        layoutControl1 = new LayoutControl();
        btnImport = new SimpleButton();
        layoutControlGroup1 = new LayoutControlGroup();
        layoutControlItem15 = new LayoutControlItem();
        emptySpaceItem1 = new EmptySpaceItem();
        emptySpaceItem7 = new EmptySpaceItem();
        gcBudgetsImport = new GroupControl();
        grdcBudget = new DevExpress.XtraGrid.GridControl();
        bindSrcBudget = new BindingSource(components);
        grdvBudget = new GridView();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        emptySpaceItem2 = new EmptySpaceItem();
        emptySpaceItem3 = new EmptySpaceItem();
        ((ISupportInitialize)splitContainerControl1).BeginInit();
        ((ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((ISupportInitialize)gcSpreadsheet).BeginInit();
        gcSpreadsheet.SuspendLayout();
        ((ISupportInitialize)splitContainerControl2).BeginInit();
        ((ISupportInitialize)splitContainerControl2.Panel1).BeginInit();
        splitContainerControl2.Panel1.SuspendLayout();
        ((ISupportInitialize)splitContainerControl2.Panel2).BeginInit();
        splitContainerControl2.Panel2.SuspendLayout();
        splitContainerControl2.SuspendLayout();
        ((ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItem15).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        ((ISupportInitialize)emptySpaceItem7).BeginInit();
        ((ISupportInitialize)gcBudgetsImport).BeginInit();
        gcBudgetsImport.SuspendLayout();
        ((ISupportInitialize)grdcBudget).BeginInit();
        ((ISupportInitialize)bindSrcBudget).BeginInit();
        ((ISupportInitialize)grdvBudget).BeginInit();
        ((ISupportInitialize)dockManager1).BeginInit();
        dockPanel1.SuspendLayout();
        ((ISupportInitialize)emptySpaceItem2).BeginInit();
        ((ISupportInitialize)emptySpaceItem3).BeginInit();
        SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Horizontal = false;
        splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        splitContainerControl1.Panel1.Controls.Add(gcSpreadsheet);
        resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        // 
        // splitContainerControl1.Panel2
        // 
        splitContainerControl1.Panel2.Controls.Add(splitContainerControl2);
        resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        splitContainerControl1.SplitterPosition = 428;
        // 
        // gcSpreadsheet
        // 
        gcSpreadsheet.Controls.Add(spreadsheetControl1);
        resources.ApplyResources(gcSpreadsheet, "gcSpreadsheet");
        gcSpreadsheet.Name = "gcSpreadsheet";
        // 
        // spreadsheetControl1
        // 
        resources.ApplyResources(spreadsheetControl1, "spreadsheetControl1");
        spreadsheetControl1.Name = "spreadsheetControl1";
        spreadsheetControl1.HyperlinkClick += spreadsheetControl1_HyperlinkClick;
        // 
        // splitContainerControl2
        // 
        resources.ApplyResources(splitContainerControl2, "splitContainerControl2");
        splitContainerControl2.Name = "splitContainerControl2";
        // 
        // splitContainerControl2.Panel1
        // 
        splitContainerControl2.Panel1.Controls.Add(panelControl1);
        resources.ApplyResources(splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
        // 
        // splitContainerControl2.Panel2
        // 
        splitContainerControl2.Panel2.Controls.Add(gcBudgetsImport);
        resources.ApplyResources(splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
        splitContainerControl2.SplitterPosition = 128;
        // 
        // panelControl1
        // 
        panelControl1.Controls.Add(layoutControl1);
        resources.ApplyResources(panelControl1, "panelControl1");
        panelControl1.Name = "panelControl1";
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(btnImport);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(789, 421, 650, 400);
        layoutControl1.Root = layoutControlGroup1;
        // 
        // btnImport
        // 
        resources.ApplyResources(btnImport, "btnImport");
        btnImport.Name = "btnImport";
        btnImport.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem15, emptySpaceItem1, emptySpaceItem7 });
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.Size = new Size(124, 404);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem15
        // 
        layoutControlItem15.Control = btnImport;
        layoutControlItem15.Location = new Point(27, 0);
        layoutControlItem15.Name = "layoutControlItem15";
        layoutControlItem15.Size = new Size(77, 26);
        layoutControlItem15.TextSize = new Size(0, 0);
        layoutControlItem15.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(0, 26);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(104, 358);
        emptySpaceItem1.TextSize = new Size(0, 0);
        // 
        // emptySpaceItem7
        // 
        emptySpaceItem7.AllowHotTrack = false;
        emptySpaceItem7.Location = new Point(0, 0);
        emptySpaceItem7.Name = "emptySpaceItem7";
        emptySpaceItem7.Size = new Size(27, 26);
        emptySpaceItem7.TextSize = new Size(0, 0);
        // 
        // gcBudgetsImport
        // 
        gcBudgetsImport.Controls.Add(grdcBudget);
        resources.ApplyResources(gcBudgetsImport, "gcBudgetsImport");
        gcBudgetsImport.Name = "gcBudgetsImport";
        // 
        // grdcBudget
        // 
        grdcBudget.DataSource = bindSrcBudget;
        resources.ApplyResources(grdcBudget, "grdcBudget");
        grdcBudget.MainView = grdvBudget;
        grdcBudget.Name = "grdcBudget";
        grdcBudget.ViewCollection.AddRange(new BaseView[] { grdvBudget });
        // 
        // bindSrcBudget
        // 
        bindSrcBudget.DataSource = typeof(BudgetImportItem);
        // 
        // grdvBudget
        // 
        grdvBudget.GridControl = grdcBudget;
        grdvBudget.Name = "grdvBudget";
        grdvBudget.OptionsBehavior.AutoPopulateColumns = false;
        grdvBudget.OptionsBehavior.Editable = false;
        grdvBudget.OptionsBehavior.ReadOnly = true;
        grdvBudget.OptionsCustomization.AllowFilter = false;
        grdvBudget.OptionsCustomization.AllowGroup = false;
        grdvBudget.OptionsSelection.MultiSelect = true;
        grdvBudget.OptionsSelection.UseIndicatorForSelection = false;
        grdvBudget.OptionsView.ShowDetailButtons = false;
        grdvBudget.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        grdvBudget.OptionsView.ShowGroupPanel = false;
        grdvBudget.OptionsView.ShowIndicator = false;
        // 
        // dockManager1
        // 
        dockManager1.Form = this;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel1 });
        dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl" });
        // 
        // dockPanel1
        // 
        dockPanel1.Controls.Add(dockPanel1_Container);
        dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockPanel1.ID = new Guid("d62ba334-5ad1-4a0e-b6e7-960f5a520d1f");
        resources.ApplyResources(dockPanel1, "dockPanel1");
        dockPanel1.Name = "dockPanel1";
        dockPanel1.Options.ShowCloseButton = false;
        dockPanel1.OriginalSize = new Size(250, 200);
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new Point(0, 205);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new Size(266, 148);
        emptySpaceItem2.TextSize = new Size(0, 0);
        // 
        // emptySpaceItem3
        // 
        emptySpaceItem3.AllowHotTrack = false;
        emptySpaceItem3.Location = new Point(0, 181);
        emptySpaceItem3.Name = "emptySpaceItem3";
        emptySpaceItem3.Size = new Size(266, 138);
        emptySpaceItem3.TextSize = new Size(0, 0);
        // 
        // AmaImportView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(splitContainerControl1);
        Controls.Add(dockPanel1);
        Name = "AmaImportView";
        ((ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((ISupportInitialize)gcSpreadsheet).EndInit();
        gcSpreadsheet.ResumeLayout(false);
        ((ISupportInitialize)splitContainerControl2.Panel1).EndInit();
        splitContainerControl2.Panel1.ResumeLayout(false);
        ((ISupportInitialize)splitContainerControl2.Panel2).EndInit();
        splitContainerControl2.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainerControl2).EndInit();
        splitContainerControl2.ResumeLayout(false);
        ((ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItem15).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        ((ISupportInitialize)emptySpaceItem7).EndInit();
        ((ISupportInitialize)gcBudgetsImport).EndInit();
        gcBudgetsImport.ResumeLayout(false);
        ((ISupportInitialize)grdcBudget).EndInit();
        ((ISupportInitialize)bindSrcBudget).EndInit();
        ((ISupportInitialize)grdvBudget).EndInit();
        ((ISupportInitialize)dockManager1).EndInit();
        dockPanel1.ResumeLayout(false);
        ((ISupportInitialize)emptySpaceItem2).EndInit();
        ((ISupportInitialize)emptySpaceItem3).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private IContainer components;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private SplitContainerControl splitContainerControl1;
    /// <summary>
    /// Source of the active worksheet, selection, headings and pictures that the parser reads.
    /// </summary>
    private SpreadsheetControl spreadsheetControl1;
    private SplitContainerControl splitContainerControl2;
    private PanelControl panelControl1;
    private DevExpress.XtraGrid.GridControl grdcBudget;
    /// <summary>
    /// Data source of the grid; ImportItems reads and replaces its list.
    /// </summary>
    private BindingSource bindSrcBudget;
    private GroupControl gcBudgetsImport;
    private GroupControl gcSpreadsheet;
    /// <summary>
    /// Read-only, multi-select view whose columns are built by PopulateColumnsAsync and ordered by
    /// ReorderColumns.
    /// </summary>
    private Controls.GridView grdvBudget;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private SimpleButton btnImport;
    private LayoutControlItem layoutControlItem15;
    private EmptySpaceItem emptySpaceItem2;
    private EmptySpaceItem emptySpaceItem3;
    private EmptySpaceItem emptySpaceItem1;
    private EmptySpaceItem emptySpaceItem7;
}
