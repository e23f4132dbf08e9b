/*
 * Shows a dialog where the user ticks tender budget rows, both budget posts and risks, in a grid
 * filtered by the chapter picked in a read-only postnr editor docked on the left. ViewReadyAsync
 * loads a budget comparer and the full tender budget list through the command, then embeds the
 * editor and wires the grid events. Picking a chapter rebinds the grid to a subset of that list,
 * and ticking changes the shared row objects. OK passes the whole list to PostsSelectedAsync and
 * then closes the dialog.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GridControl = DevExpress.XtraGrid.GridControl;
using GridView = Misazo.MeldeVan.Controls.GridView;

using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.PostSelector;

[Localization("d3dd345a-4309-450d-a406-f47a1e406774")]
public class PostSelectorView : MeldeVanDialog, IPostSelectorView
{
    private IPostSelectorViewCommand _command;
    private readonly ILayoutManager _layoutManager;

    private IPostnrEditorView _postnrEditor;
    private BudgetComparer _budgetComparer;
    /// <summary>
    /// Full list loaded once. Chapter filtering yields the same TenderBudget objects, so ticks made
    /// under one chapter remain when another chapter is shown and are all saved on OK.
    /// </summary>
    private List<TenderBudget> TenderBudgets { get; set; }

    /// <summary>
    /// Replaces the command given to the constructor, so it must run before ViewReadyAsync to
    /// affect what gets loaded.
    /// </summary>
    public void WithCommand(IPostSelectorViewCommand command)
    {
        _command = command;
    }

    public PostSelectorView(ILayoutManager layoutManager, IPostSelectorViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        InitializeComponent();
        Caption = Resources.ChoosePosts;
        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
        {
            buttons[DialogResult.OK].OnAsyncClick(buttonOK_ClickAsync).DisposeWhen(this);
        });
        MaximizeBox = true;
        FormBorderStyle = FormBorderStyle.Sizable;
        
        // Passed as a lambda because _postnrEditor is still null here and is only assigned in
        // ViewReadyAsync.
        DisposeWith([
            () => _postnrEditor
        ]);
    }

    protected override async Task ViewReadyAsync()
    {
        // Both results are needed before the grid is used: ComparePosts needs the comparer, and
        // EditorChapterSelected filters TenderBudgets.
        await WithProgressBarAsync(async () =>
        {
            _budgetComparer = await _command.GetBudgetComparerAsync();

            TenderBudgets = await _command.GetTenderBudgetsAsync();
        }, false);

        _postnrEditor = _command.GetPostnrEditor();
        _postnrEditor.Dock = DockStyle.Fill;
        _postnrEditor.ReadOnly = true;
        _postnrEditor.ChapterSelected += EditorChapterSelected;
        _postnrEditor.CreateControl();
        dockPanel1.Controls.Add((Control)_postnrEditor);

        // Custom mode makes the grid raise CustomColumnSort for every column. Only colPostNr sets
        // Handled, so the other columns keep default comparison.
        foreach (GridColumn col in grdvBudget.Columns)
        {
            col.SortMode = ColumnSortMode.Custom;
        }

        _layoutManager.ApplyLayout(grdvBudget);
        
        grdvBudget.CustomDrawCell += grdvBudget_CustomDrawCell;
        grdvBudget.ShowingEditor += grdvBudget_ShowingEditor;

        grdvBudget.MouseUp += grdvBudget_MouseUp;
    }
    
    private void grdvBudget_ShowingEditor(object sender, CancelEventArgs e)
    {
        var gridView = (GridView)sender;
        // Negative row handles are not data rows, so they are skipped before GetRow is cast. A
        // disabled row cancels the editor, so its checkbox cannot be toggled in place.
        if (gridView.FocusedColumn.Equals(colSelected) && gridView.FocusedRowHandle >= 0)
        {
            var tenderBudget = (TenderBudget)gridView.GetRow(gridView.FocusedRowHandle);
            e.Cancel = tenderBudget.SelectionDisabled;
        }
    }

    private void grdvBudget_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // The `as` cast with a null check skips handles that yield no TenderBudget.
        var tenderBudget = grdvBudget.GetRow(e.RowHandle) as TenderBudget;
        if (tenderBudget != null)
        {
            // Order matters: the disabled shading is set first, and optional or alternative
            // colours then override it. For example, a disabled optional row shows LightBlue in
            // colSelected.
            if (e.Column.Equals(colSelected) && tenderBudget.SelectionDisabled)
            {
                e.Appearance.BackColor = Color.WhiteSmoke;
            }
            if (tenderBudget.Budget is not null)
            {
                if (tenderBudget.Budget.IsOptional)
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else if (tenderBudget.Budget.IsAlternative)
                {
                    e.Appearance.BackColor = Color.DarkBlue;
                    e.Appearance.ForeColor = Color.White;
                }
            }
        }
    }

    private void grdvBudget_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        if (e.Column.Equals(colPostNr))
        {
            e.Handled = true;
            e.Result = ComparePosts((TenderBudget)e.RowObject1, (TenderBudget)e.RowObject2);
        }
    }

    private void grdvBudget_MouseUp(object sender, MouseEventArgs e)
    {
        var view = sender as GridView;
        // Converts the click point into a grid cell. Clicks outside a cell give null, and nothing
        // happens.
        var info = view.CalcHitInfo(new Point(e.X, e.Y));
        var ci = ((GridViewInfo)view.GetViewInfo()).GetGridCellInfo(info);
        if (ci != null && ci.Column == colSelected && view.FocusedRowHandle >= 0)
        {
            var selected = (bool)view.GetRowCellValue(ci.RowHandle, ci.Column);
            // Every selected row whose selection is not disabled gets the same value, the opposite
            // of the clicked cell's value, so a mixed selection becomes all ticked or all unticked.
            view.GetSelectedRows<TenderBudget>().ForEach(p => { if (!p.SelectionDisabled) p.Selected = !selected; });
            // The Selected values were set on the objects directly, bypassing the grid, so a
            // refresh is needed to redraw them.
            view.RefreshData();
        }
    }
    
    void EditorChapterSelected(object sender, ChapterSelectedArgs args)
    {
        bindSrcTenderBudget.DataSource = GetPostsInChapter(TenderBudgets, new SelectedChapterArgs(args.ChapterId, args.Children));
        grdvBudget.RefreshData();
    }

    /// <summary>
    /// Handles OK. It saves the whole selection and then always closes the dialog with OK.
    /// </summary>
    private async Task buttonOK_ClickAsync(object sender, EventArgs e)
    {
        // Keeps the modal dialog open while the save below is awaited. It is set back to OK only
        // once saving is done.
        DialogResult = DialogResult.None;

        // Commits a checkbox edit still in progress to its row object, so it is included in the
        // save.
        grdvBudget.CloseEditor();

        // Disabled so neither button can be pressed again while the asynchronous save runs.
        Buttons[DialogResult.OK].Enabled = false;
        Buttons[DialogResult.Cancel].Enabled = false;
            
        // Sends every loaded row, including rows hidden by the current chapter filter.
        var saveResult = await WithProgressBarAsync(() => _command.PostsSelectedAsync(TenderBudgets), true);
            
        // Only a warning: the dialog still closes with OK afterwards.
        if(saveResult.DeletingResult == TenderBudgetDeletingResult.DeletingTenderBudgetNotAllowed)
            this.ShowWarning(Resources.DeletingTenderBudgetNotAllowed);
            
        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Two budgets are ordered by _budgetComparer, and two risks by ordinal PostNr, so "10" sorts
    /// before "9". A risk compared with a non-risk returns -1, and a budget compared with a risk
    /// returns 1, so risks come before budgets.
    /// </summary>
    private int ComparePosts(TenderBudget tenderBudget1, TenderBudget tenderBudget2)
    {
        if (tenderBudget1.Budget != null && tenderBudget2.Budget != null)
        {
            return _budgetComparer.Compare(tenderBudget1.Budget, tenderBudget2.Budget);
        }
        if (tenderBudget1.Risk != null && tenderBudget2.Risk != null)
        {
            return string.CompareOrdinal(tenderBudget1.Risk.PostNr, tenderBudget2.Risk.PostNr);
        }
        if (tenderBudget1.Risk != null)
        {
            return -1;
        }
        
        return tenderBudget1.Budget != null ? 1 : 0;
    }
    
    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, every row with a RiskId passes both filters. For a
    /// chapter id, a budget row passes only if its PostnrChapterId is in arg.Children. The
    /// all-posts case returns the list passed in, not a copy.
    /// </summary>
    private static IEnumerable<TenderBudget> GetPostsInChapter(IEnumerable<TenderBudget> posts, SelectedChapterArgs arg)
    {
        if (arg.ChapterId == PostnrChapter.AllPostsId)
            return posts;
        if (arg.ChapterId == PostnrChapter.WithoutChapterId)
            return posts.Where(c => c.Budget != null && c.Budget.PostnrChapterId == null || c.RiskId != null).ToList();
        return posts.Where(c => c.Budget?.PostnrChapterId != null && arg.Children.Contains(c.Budget.PostnrChapterId.Value) || c.RiskId != null).ToList();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Sets up the grid: only colSelected has edits allowed. Rows are sorted ascending by
    /// colPostNr, and that column's CustomColumnSort handler is attached here. The form also gets a
    /// dock manager whose left-docked panel, hidden close button and 260-pixel width hold the
    /// postnr editor.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(PostSelectorView));
        grdcBudget = new DevExpress.XtraGrid.GridControl();
        bindSrcTenderBudget = new System.Windows.Forms.BindingSource();
        grdvBudget = new GridView();
        colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
        colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colWorkCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
        colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditCostGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager();
        barManager1 = new DevExpress.XtraBars.BarManager();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        ((System.ComponentModel.ISupportInitialize)grdcBudget).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcTenderBudget).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvBudget).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditDescription).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCostGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        dockPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // grdcBudget
        // 
        resources.ApplyResources(grdcBudget, "grdcBudget");
        grdcBudget.DataSource = bindSrcTenderBudget;
        grdcBudget.MainView = grdvBudget;
        grdcBudget.Name = "grdcBudget";
        grdcBudget.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvBudget });
        // 
        // bindSrcTenderBudget
        // 
        bindSrcTenderBudget.DataSource = typeof(TenderBudget);
        // 
        // grdvBudget
        // 
        grdvBudget.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colSelected,
            colPostNr,
            colWorkCode,
            colDescription,
            colUnit,
            colQuantity});
        grdvBudget.GridControl = grdcBudget;
        grdvBudget.Name = "grdvBudget";
        grdvBudget.OptionsSelection.MultiSelect = true;
        grdvBudget.OptionsView.ShowDetailButtons = false;
        grdvBudget.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPostNr, DevExpress.Data.ColumnSortOrder.Ascending) });
        grdvBudget.CustomColumnSort += grdvBudget_CustomColumnSort;
        // 
        // colSelected
        // 
        resources.ApplyResources(colSelected, "colSelected");
        colSelected.FieldName = "Selected";
        colSelected.MaxWidth = 50;
        colSelected.Name = "colSelected";
        // 
        // colPostNr
        // 
        colPostNr.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colPostNr.AppearanceCell.BackColor")));
        colPostNr.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colPostNr, "colPostNr");
        colPostNr.FieldName = "PostNr";
        colPostNr.Name = "colPostNr";
        colPostNr.OptionsColumn.AllowEdit = false;
        colPostNr.OptionsColumn.ReadOnly = true;
       
        // 
        // colWorkCode
        // 
        colWorkCode.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colWorkCode.AppearanceCell.BackColor")));
        colWorkCode.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colWorkCode, "colWorkCode");
        colWorkCode.FieldName = "WorkCode";
        colWorkCode.Name = "colWorkCode";
        colWorkCode.OptionsColumn.AllowEdit = false;
        colWorkCode.OptionsColumn.ReadOnly = true;
        // 
        // colDescription
        // 
        colDescription.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colDescription.AppearanceCell.BackColor")));
        colDescription.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colDescription, "colDescription");
        colDescription.ColumnEdit = rpiEditDescription;
        colDescription.FieldName = "DescriptionText.Plain";
        colDescription.Name = "colDescription";
        colDescription.OptionsColumn.ReadOnly = true;
        // 
        // rpiEditDescription
        // 
        resources.ApplyResources(rpiEditDescription, "rpiEditDescription");
        rpiEditDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditDescription.Buttons")))) });
        rpiEditDescription.Name = "rpiEditDescription";
        rpiEditDescription.ShowIcon = false;
        // 
        // colUnit
        // 
        colUnit.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colUnit.AppearanceCell.BackColor")));
        colUnit.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colUnit, "colUnit");
        colUnit.FieldName = "RequestedUnitName";
        colUnit.Name = "colUnit";
        colUnit.OptionsColumn.AllowEdit = false;
        colUnit.OptionsColumn.ReadOnly = true;
        // 
        // colQuantity
        // 
        colQuantity.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colQuantity.AppearanceCell.BackColor")));
        colQuantity.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colQuantity, "colQuantity");
        colQuantity.DisplayFormat.FormatString = "{0:n2}";
        colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colQuantity.FieldName = "RequestedQuantity";
        colQuantity.Name = "colQuantity";
        colQuantity.OptionsColumn.AllowEdit = false;
        colQuantity.OptionsColumn.ReadOnly = true;
        // 
        // rpiEditCostGroup
        // 
        resources.ApplyResources(rpiEditCostGroup, "rpiEditCostGroup");
        rpiEditCostGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditCostGroup.Buttons")))) });
        rpiEditCostGroup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rpiEditCostGroup.Columns"), resources.GetString("rpiEditCostGroup.Columns1"), ((int)(resources.GetObject("rpiEditCostGroup.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("rpiEditCostGroup.Columns3"))), resources.GetString("rpiEditCostGroup.Columns4"), ((bool)(resources.GetObject("rpiEditCostGroup.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("rpiEditCostGroup.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rpiEditCostGroup.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("rpiEditCostGroup.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rpiEditCostGroup.Columns9"), resources.GetString("rpiEditCostGroup.Columns10"), ((int)(resources.GetObject("rpiEditCostGroup.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("rpiEditCostGroup.Columns12"))), resources.GetString("rpiEditCostGroup.Columns13"), ((bool)(resources.GetObject("rpiEditCostGroup.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("rpiEditCostGroup.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rpiEditCostGroup.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("rpiEditCostGroup.Columns17"))))});
        rpiEditCostGroup.DisplayMember = "Code";
        rpiEditCostGroup.Name = "rpiEditCostGroup";
        rpiEditCostGroup.ValueMember = "Id";
        // 
        // dockManager1
        // 
        dockManager1.Form = this;
        dockManager1.MenuManager = barManager1;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel1 });
        dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl" });
        // 
        // barManager1
        // 
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.DockManager = dockManager1;
        barManager1.Form = this;
        barManager1.MaxItemId = 2;
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        resources.ApplyResources(barDockControlTop, "barDockControlTop");
        barDockControlTop.Manager = barManager1;
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
        barDockControlBottom.Manager = barManager1;
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
        barDockControlLeft.Manager = barManager1;
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        resources.ApplyResources(barDockControlRight, "barDockControlRight");
        barDockControlRight.Manager = barManager1;
        // 
        // dockPanel1
        // 
        dockPanel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dockPanel1.Appearance.BackColor")));
        dockPanel1.Appearance.Options.UseBackColor = true;
        dockPanel1.Controls.Add(dockPanel1_Container);
        dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockPanel1.ID = new System.Guid("7f469292-2969-4921-8fb2-d4183338f6ac");
        resources.ApplyResources(dockPanel1, "dockPanel1");
        dockPanel1.Name = "dockPanel1";
        dockPanel1.Options.ShowCloseButton = false;
        dockPanel1.OriginalSize = new System.Drawing.Size(260, 200);
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // PostSelectorView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(grdcBudget);
        Controls.Add(dockPanel1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        DoubleBuffered = true;
        Name = nameof(PostSelectorView);
        ((System.ComponentModel.ISupportInitialize)grdcBudget).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcTenderBudget).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvBudget).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditDescription).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCostGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        dockPanel1.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();

    }

    #endregion

    #region DevExpress designer

    private IContainer components = null;
    private GridControl grdcBudget;
    private GridColumn colPostNr;
    private GridColumn colWorkCode;
    private GridColumn colDescription;
    private GridColumn colUnit;
    private GridColumn colQuantity;
    private GridColumn colSelected;
    private RepositoryItemMemoExEdit rpiEditDescription;
    private RepositoryItemLookUpEdit rpiEditCostGroup;
    private DockManager dockManager1;
    private DockPanel dockPanel1;
    private ControlContainer dockPanel1_Container;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlTop;
    private BarManager barManager1;
    private BindingSource bindSrcTenderBudget;
    private GridView grdvBudget;

    #endregion

    #region IView implementation

    /// <summary>
    /// Forwards each IView member to the inherited form member of the same name.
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
    void IView.DisposeWith(params IDisposable[] disposables) => base.DisposeWith(disposables);

    #endregion
}
