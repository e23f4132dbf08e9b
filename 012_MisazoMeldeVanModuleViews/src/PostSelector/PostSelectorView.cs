/*
 * Shows budget posts in a grid with checkbox selection, and a chapter editor docked on the left
 * that filters which posts are loaded into the grid. The constructor wires the OK button.
 * ViewReadyAsync then fetches a comparer and the chapter editor from the command, hooks the grid's
 * sort and selection events, and docks the editor. Choosing a chapter calls LoadBudgets with a
 * filtered part of Budgets, which rebinds the grid and rechecks rows from each Budget.Selected
 * flag. Grid selection changes write back to those same flags, so the flags are the shared state
 * that OK gathers and raises through PostsSelected.
 */
using System.ComponentModel;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using PostnrChapter = Misazo.MeldeVan.Domain.Entities.PostnrChapter;

namespace Misazo.MeldeVan.Module.Views.PostSelector;

/// <summary>
/// Represents a view for selecting posts.
/// </summary>
[Localization("4d3ca39f-b475-43b4-ba05-417fb34e06bf")]
public class PostSelectorView : Controls.MeldeVanDialog, IPostSelectorView
{
    /// <summary>
    /// Supplies the comparer and the chapter editor in ViewReadyAsync; WithCommand can replace it.
    /// </summary>
    private IPostSelectorViewCommand _command;

    /// <summary>
    /// Null until ViewReadyAsync runs; disposed through the lambda registered in the constructor.
    /// </summary>
    protected Views.PostnrEditor.IPostnrEditorView _postnrEditor;
    /// <summary>
    /// Orders the PostNr column; assigned in ViewReadyAsync before the sort handler that uses it is
    /// attached.
    /// </summary>
    private BudgetComparer                         _budgetComparer;

    private IContainer                         components;
    private DockManager                        dockManager1;
    /// <summary>
    /// Hosts the chapter editor, which ViewReadyAsync adds at runtime.
    /// </summary>
    private DockPanel                          dockPostnrChapters;
    private ControlContainer                   dockPanel1_Container;
    private GridControl                        gridControl1;
    private GridView                           gridPosts;
    private PanelControl                       panelMeasurement;
    private DateEdit                           dateMeasurement;
    /// <summary>
    /// Grid data source; it holds whichever filtered list LoadBudgets passed last, while Budgets
    /// keeps the full list.
    /// </summary>
    private BindingSource                      bindSrcBudget;
    private GridColumn                         colPostNr;
    private GridColumn                         colQuantity;
    private GridColumn                         colWorkCode;
    private GridColumn                         colDescriptionText;
    private GridColumn                         colProduced;
    private GridColumn                         colProducedPercent;
    private GridColumn                         colUnitPrice;
    private GridColumn                         colPostPrice;
    private GridColumn                         colCostGroup;
    private PanelControl                       panelAddition;
    private CheckEdit                          chkCopyWithChapter;
    private GridColumn                         colNewTaskPercent;
    private GridColumn                         colExistingTaskPercent;
    private GridColumn                         colType;
    private LayoutControl                      layoutControl1;
    private RadioGroup                         radioMeasurementPosts;
    private LayoutControlGroup                 Root;
    private LayoutControlItem                  layoutControlItem1;
    private LayoutControlItem                  layoutControlItem2;
    private RadioGroup                         radioMarkOrAdd;
    private LayoutControlItem                  layoutControlItem3;
    private BarDockControl                     barDockControlLeft;
    private BarManager                         barManager1;
    private Bar                                barFilter;
    private BarDockControl                     barDockControlTop;
    private BarDockControl                     barDockControlBottom;
    private BarDockControl                     barDockControlRight;
    private BarStaticItem                      barStaticItem1;
    private BarCheckItem                       chkContract;
    private BarCheckItem                       chkAddition;
    private BarCheckItem                       chkAll;
    private BarEditItem                        ccbAdditions;
    private RepositoryItemCheckedComboBoxEdit  repositoryAdditions;
    private BarEditItem                        ccbAdditionStatus;
    private RepositoryItemCheckedComboBoxEdit  repositoryAdditionStatuses;

    /// <summary>
    /// Sets the view command.
    /// </summary>
    /// <param name="command">View command</param>
    public void WithCommand(IPostSelectorViewCommand command)
    {
        // The comparer and editor are fetched in ViewReadyAsync, so a command set after that point
        // does not change them.
        _command = command;
    }

    // Protected properties for access in derived classes
    protected GridControl         GcPosts                        => gridControl1;
    protected GridView            GvPosts                        => gridPosts;
    protected GridColumn          ColType                        => colType;
    protected GridColumn          ColNewTaskPercent              => colNewTaskPercent;
    protected GridColumn          ColExistingTaskPercent         => colExistingTaskPercent;
    protected GridColumn          ColCostGroup                   => colCostGroup;
    protected GridColumn          ColProduced                    => colProduced;
    protected GridColumn          ColProducedPercent             => colProducedPercent;
    protected GridColumn          ColUnitPrice                   => colUnitPrice;
    protected GridColumn          ColPostPrice                   => colPostPrice;
    protected PanelControl        PanelMeasurement               => panelMeasurement;
    protected PanelControl        PanelAddition                  => panelAddition;
    protected BindingSource       BindSrcBudget                  => bindSrcBudget;
    protected RadioGroup          RadioMeasurementPosts          => radioMeasurementPosts;
    protected RadioGroup          RadioMarkOrAdd                 => radioMarkOrAdd;
    protected DateEdit            DateMeasurement                => dateMeasurement;
    protected CheckEdit           ChkCopyWithChapter             => chkCopyWithChapter;
    protected Bar                 FilterBar                      => barFilter;
    protected BarCheckItem        CheckContract                  => chkContract;
    protected BarCheckItem        CheckAddition                  => chkAddition;
    protected BarCheckItem        CheckAll                       => chkAll;
    protected BarEditItem         EditAdditions                  => ccbAdditions;
    protected BarEditItem         EditAdditionStatus             => ccbAdditionStatus;
    protected RepositoryItemCheckedComboBoxEdit RepositoryAdditions => repositoryAdditions;
    protected RepositoryItemCheckedComboBoxEdit RepositoryAdditionStatuses => repositoryAdditionStatuses;

    /// <summary>
    /// Occurs after posts are selected.
    /// </summary>
    public event EventHandler<PostsSelectedArgs> PostsSelected = (_, _) => { };

    /// <summary>
    /// Gets or sets list of budgets for selection.
    /// </summary>
    public List<Budget> Budgets       { get; set; } = new List<Budget>();

    /// <summary>
    /// Initialize a new instance of the <see cref="PostSelectorView"/> class.
    /// </summary>
    /// <param name="command">View command</param>
    public PostSelectorView(IPostSelectorViewCommand command)
    {
        _command = command;
        InitializeComponent();

        // The callback receives the created buttons keyed by DialogResult; only OK gets extra
        // handling here.
        CreateButtons(
            new[] { DialogResult.OK, DialogResult.Cancel },
            buttons =>
            {
                buttons[DialogResult.OK].Click += (_, _) =>
                {
                    // While false, the binding source raises no ListChanged events, so changes
                    // PostsSelected subscribers make to the bound budgets do not refresh the grid
                    // until the flag is restored.
                    bindSrcBudget.RaiseListChangedEvents = false;

                    // Filters the full Budgets list, not just the rows shown, so checks made under
                    // other chapters count. Example: check 2 posts in chapter A, switch to B and
                    // check 1; OK sends all 3.
                    OnPostsSelected(Budgets.Where(p => p.Selected).ToList());

                    bindSrcBudget.RaiseListChangedEvents = true;
                };
            }
        );

        MaximizeBox     = true;
        FormBorderStyle = FormBorderStyle.Sizable;

        // Registered as a lambda so the field is read at dispose time, after ViewReadyAsync may
        // have set it; the null check covers a dialog closed before that.
        DisposeWith(() => { _postnrEditor?.Dispose(); });
    }

    /// <inheritdoc />
    protected override async Task ViewReadyAsync()
    {
        // Awaited before the sort handler is attached, so a PostNr sort never runs without a
        // comparer.
        _budgetComparer = await _command.GetBudgetComparerAsync();

        gridPosts.CustomColumnSort     += gridPosts_CustomColumnSort;
        gridPosts.SelectionChanged     += GridPosts_SelectionChanged;

        _postnrEditor                 = _command.GetPostnrEditor();
        _postnrEditor.Dock            = DockStyle.Fill;
        // Read-only, so the editor serves only to report chapter choices through ChapterSelected.
        _postnrEditor.ReadOnly        = true;
        _postnrEditor.ChapterSelected += EditorChapterSelected;
        _postnrEditor.CreateControl();
        // The cast requires the editor returned by the command to be a Control, otherwise it
        // throws InvalidCastException.
        dockPostnrChapters.Controls.Add((Control)_postnrEditor);
    }

    /// <summary>
    /// Loads budgets into view.
    /// </summary>
    /// <param name="list">List of budgets</param>
    protected virtual void LoadBudgets(List<Budget> list)
    {
        // After rebinding, the loop rechecks each row whose budget is flagged Selected, so checks
        // survive a change of chapter. Each SelectRow raises SelectionChanged, whose handler
        // writes true back to the same budget.
        bindSrcBudget.DataSource = list;
        for (var i = 0; i < gridPosts.DataRowCount; i++)
        {
            if (gridPosts.GetRow(i) is Budget budget && budget.Selected)
            {
                gridPosts.SelectRow(i);
            }
        }
    }

    /// <summary>
    /// Occurs when the posts selected and the dialog will close.
    /// </summary>
    /// <param name="args">Selected posts</param>
    protected virtual void OnPostsSelected(PostsSelectedArgs args) => PostsSelected.Invoke(this, args);

    /// <summary>
    /// Occurs when the posts selected and the dialog will close.
    /// </summary>
    /// <param name="list">Selected posts</param>
    protected virtual void OnPostsSelected(List<Budget> list) => PostsSelected.Invoke(this, new PostsSelectedArgs(list));

    /// <summary>
    /// Disables the column chooser.
    /// </summary>
    protected void DisableColumnChooser()
    {
        // Each call attaches one more handler; it hides the column chooser and column
        // customization entries in the column header menu and leaves the other entries as they
        // are.
        gridPosts.PopupMenuShowing += (_, e) =>
        {
            if (e.MenuType == GridMenuType.Column)
            {
                // Assumes the column menu is a DXSubMenuItem; the cast throws otherwise.
                for (int i = 0; i < ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Count; i++)
                {
                    var item = ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items[i];
                    // Entries are matched by their GridStringId tag, so the check does not depend
                    // on the caption language.
                    if (item.Tag is GridStringId gridStringId &&
                        (gridStringId == GridStringId.MenuColumnChooser ||
                         gridStringId == GridStringId.MenuColumnColumnCustomization))
                    {
                        item.Visible = false;
                    }
                }
            }
        };
    }

    /// <summary>
    /// The filter depends on ChapterId. AllPostsId loads every budget. WithoutChapterId loads
    /// budgets with no chapter id. Any other id loads budgets whose chapter id is in args.Children.
    /// Example: with Children {5, 7} and budgets in chapters 5, 7, 9 and null, only the first two
    /// are loaded.
    /// </summary>
    private void EditorChapterSelected(object? sender, ChapterSelectedArgs args)
    {
        if (args.ChapterId == PostnrChapter.AllPostsId)
        {
            LoadBudgets(Budgets);
        }
        else if (args.ChapterId == PostnrChapter.WithoutChapterId)
        {
            LoadBudgets(Budgets.FindAll(p => !p.PostnrChapterId.HasValue));
        }
        else
        {
            LoadBudgets(Budgets.FindAll(p => p.PostnrChapterId.HasValue && 
                                           args.Children.Contains(p.PostnrChapterId.Value)));
        }
    }

    /// <summary>
    /// Only PostNr is handled here. Other columns, colType among them despite its Custom sort mode,
    /// leave Handled false and fall back to the grid's own comparison.
    /// </summary>
    private void gridPosts_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        if (ReferenceEquals(e.Column, colPostNr))
        {
            // The casts hold because the binding source is typed to Budget.
            e.Result  = _budgetComparer.Compare((Budget)e.RowObject1, (Budget)e.RowObject2);
            e.Handled = true;
        }
    }

    /// <summary>
    /// A single row change gives a data row handle, and only that budget is updated. When the
    /// handle maps to no Budget, as with a check-all toggle, every visible row is resynced. Budgets
    /// hidden by the chapter filter keep their flags.
    /// </summary>
    private void GridPosts_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        if (gridPosts.GetRow(e.ControllerRow) is Budget budget)
        {
            budget.Selected = gridPosts.IsRowSelected(e.ControllerRow);
        }
        else
        {
            for (int handle = 0; handle < gridPosts.RowCount; handle++)
            {
                if (gridPosts.GetRow(handle) is Budget b)
                {
                    b.Selected = gridPosts.IsRowSelected(handle);
                }
            }
        }
    }

    /// <summary>
    /// Optional wins over alternative. A budget flagged as both is drawn light blue only, because
    /// of the early return.
    /// </summary>
    private void gridPosts_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (gridPosts.GetRow(e.RowHandle) is Budget budget)
        {
            if (budget.IsOptional)
            {
                e.Appearance.BackColor = Color.LightBlue;
                return;
            }

            if (budget.IsAlternative)
            {
                e.Appearance.BackColor = Color.DarkBlue;
                e.Appearance.ForeColor = Color.White;
            }
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components owns the dock manager, bar manager and binding source created with it in
        // InitializeComponent.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the dialog's controls, columns and bars. The grid uses multi-select with checkbox
    /// rows and sorts by type, then PostNr. The filter bar starts hidden, and both addition editors
    /// start disabled.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(PostSelectorView));
        this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.barFilter = new DevExpress.XtraBars.Bar();
        this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
        this.chkContract = new DevExpress.XtraBars.BarCheckItem();
        this.chkAddition = new DevExpress.XtraBars.BarCheckItem();
        this.chkAll = new DevExpress.XtraBars.BarCheckItem();
        this.ccbAdditions = new DevExpress.XtraBars.BarEditItem();
        this.repositoryAdditions = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.dockPostnrChapters = new DevExpress.XtraBars.Docking.DockPanel();
        this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        this.panelMeasurement = new DevExpress.XtraEditors.PanelControl();
        this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        this.radioMarkOrAdd = new DevExpress.XtraEditors.RadioGroup();
        this.radioMeasurementPosts = new DevExpress.XtraEditors.RadioGroup();
        this.dateMeasurement = new DevExpress.XtraEditors.DateEdit();
        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.bindSrcBudget = new System.Windows.Forms.BindingSource(this.components);
        this.gridPosts = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colWorkCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDescriptionText = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colProduced = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colProducedPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCostGroup = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNewTaskPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colExistingTaskPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.chkCopyWithChapter = new DevExpress.XtraEditors.CheckEdit();
        this.panelAddition = new DevExpress.XtraEditors.PanelControl();
        this.ccbAdditionStatus = new DevExpress.XtraBars.BarEditItem();
        this.repositoryAdditionStatuses = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryAdditions)).BeginInit();
        this.dockPostnrChapters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panelMeasurement)).BeginInit();
        this.panelMeasurement.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
        this.layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radioMarkOrAdd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radioMeasurementPosts.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateMeasurement.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateMeasurement.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcBudget)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridPosts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCopyWithChapter.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelAddition)).BeginInit();
        this.panelAddition.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryAdditionStatuses)).BeginInit();
        this.SuspendLayout();
        // 
        // dockManager1
        // 
        this.dockManager1.Form = this;
        this.dockManager1.MenuManager = this.barManager1;
        this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
        this.dockPostnrChapters});
        this.dockManager1.TopZIndexControls.AddRange(new string[] {
        "DevExpress.XtraBars.BarDockControl",
        "DevExpress.XtraBars.StandaloneBarDockControl",
        "System.Windows.Forms.StatusBar",
        "System.Windows.Forms.MenuStrip",
        "System.Windows.Forms.StatusStrip",
        "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
        "DevExpress.XtraBars.Ribbon.RibbonControl",
        "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
        "DevExpress.XtraBars.Navigation.TileNavPane",
        "DevExpress.XtraBars.TabFormControl"});
        // 
        // barManager1
        // 
        this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.barFilter});
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.DockManager = this.dockManager1;
        this.barManager1.Form = this;
        this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.chkContract,
        this.chkAddition,
        this.chkAll,
        this.barStaticItem1,
        this.ccbAdditions,
        this.ccbAdditionStatus});
        this.barManager1.MaxItemId = 6;
        this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryAdditions,
        this.repositoryAdditionStatuses});
        // 
        // barFilter
        // 
        this.barFilter.BarName = "Main menu";
        this.barFilter.DockCol = 0;
        this.barFilter.DockRow = 0;
        this.barFilter.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.barFilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
        new DevExpress.XtraBars.LinkPersistInfo(this.chkAll),
        new DevExpress.XtraBars.LinkPersistInfo(this.chkContract),
        new DevExpress.XtraBars.LinkPersistInfo(this.chkAddition),
        new DevExpress.XtraBars.LinkPersistInfo(this.ccbAdditionStatus),
        new DevExpress.XtraBars.LinkPersistInfo(this.ccbAdditions)});
        this.barFilter.OptionsBar.AllowQuickCustomization = false;
        this.barFilter.OptionsBar.DisableClose = true;
        this.barFilter.OptionsBar.DisableCustomization = true;
        this.barFilter.OptionsBar.DrawDragBorder = false;
        this.barFilter.OptionsBar.MultiLine = true;
        this.barFilter.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(this.barFilter, "barFilter");
        this.barFilter.Visible = false;
        // 
        // barStaticItem1
        // 
        this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
        this.barStaticItem1.Id = 3;
        this.barStaticItem1.Name = "barStaticItem1";
        // 
        // chkContract
        // 
        resources.ApplyResources(this.chkContract, "chkContract");
        this.chkContract.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        this.chkContract.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        this.chkContract.GroupIndex = 1;
        this.chkContract.Id = 0;
        this.chkContract.Name = "chkContract";
        // 
        // chkAddition
        // 
        resources.ApplyResources(this.chkAddition, "chkAddition");
        this.chkAddition.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        this.chkAddition.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        this.chkAddition.GroupIndex = 1;
        this.chkAddition.Id = 1;
        this.chkAddition.Name = "chkAddition";
        // 
        // chkAll
        // 
        this.chkAll.BindableChecked = true;
        resources.ApplyResources(this.chkAll, "chkAll");
        this.chkAll.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        this.chkAll.Checked = true;
        this.chkAll.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        this.chkAll.GroupIndex = 1;
        this.chkAll.Id = 2;
        this.chkAll.Name = "chkAll";
        // 
        // ccbAdditions
        // 
        resources.ApplyResources(this.ccbAdditions, "ccbAdditions");
        this.ccbAdditions.Edit = this.repositoryAdditions;
        this.ccbAdditions.Enabled = false;
        this.ccbAdditions.Id = 4;
        this.ccbAdditions.Name = "ccbAdditions";
        this.ccbAdditions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        // 
        // repositoryAdditions
        // 
        resources.ApplyResources(this.repositoryAdditions, "repositoryAdditions");
        this.repositoryAdditions.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryAdditions.Buttons"))))});
        this.repositoryAdditions.DisplayMember = "Text";
        this.repositoryAdditions.Name = "repositoryAdditions";
        this.repositoryAdditions.ValueMember = "Value";
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
        this.barDockControlTop.Manager = this.barManager1;
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
        this.barDockControlBottom.Manager = this.barManager1;
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
        this.barDockControlLeft.Manager = this.barManager1;
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
        this.barDockControlRight.Manager = this.barManager1;
        // 
        // dockPostnrChapters
        // 
        this.dockPostnrChapters.Controls.Add(this.dockPanel1_Container);
        this.dockPostnrChapters.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        this.dockPostnrChapters.ID = new System.Guid("ba347321-3c4f-497e-b881-6b33a91e249d");
        resources.ApplyResources(this.dockPostnrChapters, "dockPostnrChapters");
        this.dockPostnrChapters.Name = "dockPostnrChapters";
        this.dockPostnrChapters.OriginalSize = new System.Drawing.Size(300, 200);
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
        this.dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // panelMeasurement
        // 
        this.panelMeasurement.Controls.Add(this.layoutControl1);
        resources.ApplyResources(this.panelMeasurement, "panelMeasurement");
        this.panelMeasurement.Name = "panelMeasurement";
        // 
        // layoutControl1
        // 
        this.layoutControl1.Controls.Add(this.radioMarkOrAdd);
        this.layoutControl1.Controls.Add(this.radioMeasurementPosts);
        this.layoutControl1.Controls.Add(this.dateMeasurement);
        resources.ApplyResources(this.layoutControl1, "layoutControl1");
        this.layoutControl1.Name = "layoutControl1";
        this.layoutControl1.Root = this.Root;
        // 
        // radioMarkOrAdd
        // 
        resources.ApplyResources(this.radioMarkOrAdd, "radioMarkOrAdd");
        this.radioMarkOrAdd.Name = "radioMarkOrAdd";
        this.radioMarkOrAdd.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.radioMarkOrAdd.Properties.Appearance.Options.UseBackColor = true;
        this.radioMarkOrAdd.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.radioMarkOrAdd.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
        this.radioMarkOrAdd.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioMarkOrAdd.Properties.Items"))), resources.GetString("radioMarkOrAdd.Properties.Items1")),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioMarkOrAdd.Properties.Items2"))), resources.GetString("radioMarkOrAdd.Properties.Items3"))});
        this.radioMarkOrAdd.Properties.Padding = new System.Windows.Forms.Padding(0);
        this.radioMarkOrAdd.StyleController = this.layoutControl1;
        // 
        // radioMeasurementPosts
        // 
        resources.ApplyResources(this.radioMeasurementPosts, "radioMeasurementPosts");
        this.radioMeasurementPosts.Name = "radioMeasurementPosts";
        this.radioMeasurementPosts.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.radioMeasurementPosts.Properties.Appearance.Options.UseBackColor = true;
        this.radioMeasurementPosts.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.radioMeasurementPosts.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
        this.radioMeasurementPosts.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem((object)resources.GetString("radioMeasurementPosts.Properties.Items"), resources.GetString("radioMeasurementPosts.Properties.Items1")),
        new DevExpress.XtraEditors.Controls.RadioGroupItem((object)resources.GetString("radioMeasurementPosts.Properties.Items2"), resources.GetString("radioMeasurementPosts.Properties.Items3"))});
        this.radioMeasurementPosts.Properties.Padding = new System.Windows.Forms.Padding(0);
        this.radioMeasurementPosts.StyleController = this.layoutControl1;
        // 
        // dateMeasurement
        // 
        resources.ApplyResources(this.dateMeasurement, "dateMeasurement");
        this.dateMeasurement.Name = "dateMeasurement";
        this.dateMeasurement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateMeasurement.Properties.Buttons"))))});
        this.dateMeasurement.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateMeasurement.Properties.CalendarTimeProperties.Buttons"))))});
        this.dateMeasurement.StyleController = this.layoutControl1;
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        this.Root.GroupBordersVisible = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem1,
        this.layoutControlItem2,
        this.layoutControlItem3});
        this.Root.Name = "Root";
        this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 8, 8);
        this.Root.Size = new System.Drawing.Size(896, 80);
        this.Root.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        this.layoutControlItem1.Control = this.radioMeasurementPosts;
        this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem1.Size = new System.Drawing.Size(880, 34);
        resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
        this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem1.TextSize = new System.Drawing.Size(26, 13);
        this.layoutControlItem1.TextToControlDistance = 5;
        // 
        // layoutControlItem2
        // 
        this.layoutControlItem2.Control = this.dateMeasurement;
        this.layoutControlItem2.Location = new System.Drawing.Point(456, 34);
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem2.Size = new System.Drawing.Size(424, 30);
        resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
        this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem2.TextSize = new System.Drawing.Size(95, 13);
        this.layoutControlItem2.TextToControlDistance = 5;
        // 
        // layoutControlItem3
        // 
        this.layoutControlItem3.Control = this.radioMarkOrAdd;
        this.layoutControlItem3.Location = new System.Drawing.Point(0, 34);
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem3.Size = new System.Drawing.Size(456, 30);
        this.layoutControlItem3.TextVisible = false;
        // 
        // gridControl1
        // 
        this.gridControl1.DataSource = this.bindSrcBudget;
        resources.ApplyResources(this.gridControl1, "gridControl1");
        this.gridControl1.MainView = this.gridPosts;
        this.gridControl1.Name = "gridControl1";
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridPosts});
        // 
        // bindSrcBudget
        // 
        this.bindSrcBudget.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Budget);
        // 
        // gridPosts
        // 
        this.gridPosts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colPostNr,
        this.colWorkCode,
        this.colDescriptionText,
        this.colQuantity,
        this.colProduced,
        this.colProducedPercent,
        this.colUnitPrice,
        this.colPostPrice,
        this.colCostGroup,
        this.colNewTaskPercent,
        this.colExistingTaskPercent,
        this.colType});
        this.gridPosts.GridControl = this.gridControl1;
        this.gridPosts.Name = "gridPosts";
        this.gridPosts.OptionsCustomization.AllowQuickHideColumns = false;
        this.gridPosts.OptionsDetail.EnableMasterViewMode = false;
        this.gridPosts.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
        this.gridPosts.OptionsSelection.MultiSelect = true;
        this.gridPosts.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
        this.gridPosts.OptionsSelection.UseIndicatorForSelection = false;
        this.gridPosts.OptionsView.ShowGroupPanel = false;
        this.gridPosts.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
        new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colType, DevExpress.Data.ColumnSortOrder.Ascending),
        new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colPostNr, DevExpress.Data.ColumnSortOrder.Ascending)});
        this.gridPosts.CustomDrawCell += gridPosts_CustomDrawCell;
        // 
        // colPostNr
        // 
        this.colPostNr.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colPostNr.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colPostNr, "colPostNr");
        this.colPostNr.FieldName = "PostNr";
        this.colPostNr.MaxWidth = 100;
        this.colPostNr.Name = "colPostNr";
        this.colPostNr.OptionsColumn.AllowEdit = false;
        this.colPostNr.OptionsColumn.ReadOnly = true;
        this.colPostNr.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colWorkCode
        // 
        this.colWorkCode.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colWorkCode.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colWorkCode, "colWorkCode");
        this.colWorkCode.FieldName = "WorkCode";
        this.colWorkCode.MaxWidth = 100;
        this.colWorkCode.Name = "colWorkCode";
        this.colWorkCode.OptionsColumn.AllowEdit = false;
        this.colWorkCode.OptionsColumn.ReadOnly = true;
        // 
        // colDescriptionText
        // 
        this.colDescriptionText.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colDescriptionText.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colDescriptionText, "colDescriptionText");
        this.colDescriptionText.FieldName = "DescriptionText.Plain";
        this.colDescriptionText.Name = "colDescriptionText";
        this.colDescriptionText.OptionsColumn.AllowEdit = false;
        this.colDescriptionText.OptionsColumn.ReadOnly = true;
        // 
        // colQuantity
        // 
        this.colQuantity.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colQuantity.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colQuantity, "colQuantity");
        this.colQuantity.DisplayFormat.FormatString = "n2";
        this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colQuantity.FieldName = "Quantity";
        this.colQuantity.MaxWidth = 80;
        this.colQuantity.Name = "colQuantity";
        this.colQuantity.OptionsColumn.AllowEdit = false;
        this.colQuantity.OptionsColumn.ReadOnly = true;
        // 
        // colProduced
        // 
        this.colProduced.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colProduced.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colProduced, "colProduced");
        this.colProduced.DisplayFormat.FormatString = "n2";
        this.colProduced.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colProduced.FieldName = "Produced";
        this.colProduced.MaxWidth = 80;
        this.colProduced.Name = "colProduced";
        this.colProduced.OptionsColumn.AllowEdit = false;
        this.colProduced.OptionsColumn.ReadOnly = true;
        // 
        // colProducedPercent
        // 
        this.colProducedPercent.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colProducedPercent.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colProducedPercent, "colProducedPercent");
        this.colProducedPercent.DisplayFormat.FormatString = "n2";
        this.colProducedPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colProducedPercent.FieldName = "ProducedPercent";
        this.colProducedPercent.MaxWidth = 80;
        this.colProducedPercent.Name = "colProducedPercent";
        this.colProducedPercent.OptionsColumn.AllowEdit = false;
        this.colProducedPercent.OptionsColumn.ReadOnly = true;
        // 
        // colUnitPrice
        // 
        this.colUnitPrice.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colUnitPrice.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colUnitPrice, "colUnitPrice");
        this.colUnitPrice.DisplayFormat.FormatString = "n2";
        this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colUnitPrice.FieldName = "UnitPrice";
        this.colUnitPrice.MaxWidth = 80;
        this.colUnitPrice.Name = "colUnitPrice";
        this.colUnitPrice.OptionsColumn.AllowEdit = false;
        this.colUnitPrice.OptionsColumn.ReadOnly = true;
        // 
        // colPostPrice
        // 
        this.colPostPrice.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colPostPrice.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colPostPrice, "colPostPrice");
        this.colPostPrice.DisplayFormat.FormatString = "n2";
        this.colPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colPostPrice.FieldName = "PostPrice";
        this.colPostPrice.MaxWidth = 80;
        this.colPostPrice.Name = "colPostPrice";
        this.colPostPrice.OptionsColumn.AllowEdit = false;
        this.colPostPrice.OptionsColumn.ReadOnly = true;
        // 
        // colCostGroup
        // 
        this.colCostGroup.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colCostGroup.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colCostGroup, "colCostGroup");
        this.colCostGroup.FieldName = "CostGroup.CodeAndDescription";
        this.colCostGroup.MaxWidth = 100;
        this.colCostGroup.Name = "colCostGroup";
        this.colCostGroup.OptionsColumn.AllowEdit = false;
        this.colCostGroup.OptionsColumn.ReadOnly = true;
        // 
        // colNewTaskPercent
        // 
        resources.ApplyResources(this.colNewTaskPercent, "colNewTaskPercent");
        this.colNewTaskPercent.DisplayFormat.FormatString = "n2";
        this.colNewTaskPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colNewTaskPercent.FieldName = "NewTaskPercent";
        this.colNewTaskPercent.MaxWidth = 80;
        this.colNewTaskPercent.Name = "colNewTaskPercent";
        // 
        // colExistingTaskPercent
        // 
        this.colExistingTaskPercent.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colExistingTaskPercent.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colExistingTaskPercent, "colExistingTaskPercent");
        this.colExistingTaskPercent.DisplayFormat.FormatString = "n2";
        this.colExistingTaskPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colExistingTaskPercent.FieldName = "TotalTaskPercent";
        this.colExistingTaskPercent.MaxWidth = 80;
        this.colExistingTaskPercent.Name = "colExistingTaskPercent";
        this.colExistingTaskPercent.OptionsColumn.AllowEdit = false;
        this.colExistingTaskPercent.OptionsColumn.ReadOnly = true;
        // 
        // colType
        // 
        this.colType.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colType.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colType, "colType");
        this.colType.FieldName = "colType";
        this.colType.MinWidth = 80;
        this.colType.Name = "colType";
        this.colType.OptionsColumn.AllowEdit = false;
        this.colType.OptionsColumn.ReadOnly = true;
        this.colType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        this.colType.UnboundType = DevExpress.Data.UnboundColumnType.String;
        // 
        // chkCopyWithChapter
        // 
        resources.ApplyResources(this.chkCopyWithChapter, "chkCopyWithChapter");
        this.chkCopyWithChapter.Name = "chkCopyWithChapter";
        this.chkCopyWithChapter.Properties.Caption = resources.GetString("chkCopyWithChapter.Properties.Caption");
        // 
        // panelAddition
        // 
        this.panelAddition.Controls.Add(this.chkCopyWithChapter);
        resources.ApplyResources(this.panelAddition, "panelAddition");
        this.panelAddition.Name = "panelAddition";
        // 
        // ccbAdditionStatus
        // 
        resources.ApplyResources(this.ccbAdditionStatus, "ccbAdditionStatus");
        this.ccbAdditionStatus.Edit = this.repositoryAdditionStatuses;
        this.ccbAdditionStatus.Enabled = false;
        this.ccbAdditionStatus.Id = 5;
        this.ccbAdditionStatus.Name = "ccbAdditionStatus";
        this.ccbAdditionStatus.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        // 
        // repositoryAdditionStatuses
        // 
        resources.ApplyResources(this.repositoryAdditionStatuses, "repositoryAdditionStatuses");
        this.repositoryAdditionStatuses.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryAdditionStatuses.Buttons"))))});
        this.repositoryAdditionStatuses.DisplayMember = "Text";
        this.repositoryAdditionStatuses.Name = "repositoryAdditionStatuses";
        this.repositoryAdditionStatuses.ValueMember = "Value";
        // 
        // PostSelectorView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gridControl1);
        this.Controls.Add(this.panelAddition);
        this.Controls.Add(this.panelMeasurement);
        this.Controls.Add(this.dockPostnrChapters);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Name = "PostSelectorView";
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryAdditions)).EndInit();
        this.dockPostnrChapters.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panelMeasurement)).EndInit();
        this.panelMeasurement.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.radioMarkOrAdd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radioMeasurementPosts.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateMeasurement.Properties.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateMeasurement.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcBudget)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridPosts)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCopyWithChapter.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelAddition)).EndInit();
        this.panelAddition.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.repositoryAdditionStatuses)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// The explicit IView members forward to the base dialog, so calls made through the interface
    /// act on this form's size, readiness, creation and disposal.
    /// </summary>
    Size IView.Size => base.Size;

    int IView.Width
    {
        get => base.Width;
        set => base.Width = value;
    }

    int IView.Height
    {
        get => base.Height;
        set => base.Height = value;
    }

    bool IView.IsViewReady => base.IsViewReady;

    void IView.CreateControl() => base.CreateControl();

    void IView.DisposeWith(IDisposable[] disposables) => base.DisposeWith(disposables);
}
