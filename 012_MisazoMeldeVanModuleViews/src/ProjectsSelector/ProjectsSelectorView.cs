/*
 * A resizable OK/Cancel dialog lists projects in a grid with a Selected checkbox column and puts a
 * project filter view in a left dock panel. When the view is ready, it asks its command for that
 * filter. Each filter result replaces the grid's list, and the SelectProject predicate then
 * re-marks the rows. Checkbox edits are posted as soon as they change. When the grid is not in
 * multi-select mode, checking one row clears all the others. A click in the checkbox column copies
 * the clicked value to every selected row. Callers read the outcome through GetSelectedProjects
 * and GetUnselectedProjects.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.ProjectFilter;
using Misazo.MeldeVan.Shared.Extensions;
using Unit = System.Reactive.Unit;

namespace Misazo.MeldeVan.Module.Views.ProjectsSelector;

[Localization("c4652a1f-614c-4240-8213-83cb58f2bc99")]
public class ProjectsSelectorView : MeldeVanDialog, IProjectsSelectorView
{
    /// <summary>
    /// Set by the constructor and replaceable through WithCommand; ViewReadyAsync reads it to get
    /// the filter view.
    /// </summary>
    private IProjectsSelectorViewCommand _command;

    public void WithCommand(IProjectsSelectorViewCommand command)
    {
        _command = command;
    }

    public bool ShowSubprojects { get; set; } = true;

    /// <summary>
    /// The getter casts the binding source's data back to a list and yields null until a list has
    /// been set. The setter refreshes the grid so the new rows show at once.
    /// </summary>
    private List<Project> Projects
    {
        get => bindSrcProject.DataSource as List<Project>;
        set
        {
            bindSrcProject.DataSource = value;
            gridView1.RefreshData();
        }
    }

    public bool DisableGcProjects { get; set; }

    public Guid? SubprojectsWithMasterProjectId { get; set; }

    public Func<Project, bool> SelectProject { get; set; }

    public ProjectsSelectorView(IProjectsSelectorViewCommand command)
    {
        _command = command;
        InitializeComponent();
        CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel });
        Caption = Resources.ProjectSelector;
        MaximizeBox = true;
        FormBorderStyle = FormBorderStyle.Sizable;

        gridView1.MouseUp += gridView1_MouseUp;
        gridView1.CustomRowCellEdit += GridView1_CustomRowCellEdit;
        // Acts only on single-item edits when multi-select is off: the edited row keeps its value
        // and every other project is unchecked.
        bindSrcProject.ListChanged += (_, args) =>
        {
            if (args.ListChangedType == ListChangedType.ItemChanged && !gridView1.OptionsSelection.MultiSelect)
            {
                var projectId = Projects[args.NewIndex].Id;
                // Change notifications are muted while the other rows are cleared, so that loop
                // raises no list-change events of its own; the grid is refreshed once afterwards.
                bindSrcProject.RaiseListChangedEvents = false;
                foreach (var project in Projects.Where(c => c.Id != projectId))
                {
                    project.Selected = false;
                }
                bindSrcProject.RaiseListChangedEvents = true;
                gridView1.RefreshData();
            }
        };

        // Commits the toggled value to the row right away, so the list-change and mouse-up
        // handlers read the new state.
        repositoryItemCheckEdit1.EditValueChanged += (_, _) =>
        {
            gridView1.PostEditor();
        };

        // A read-only, disabled editor that GridView1_CustomRowCellEdit swaps in for rows that
        // must not be checked.
        repositoryCheckEditDisabled.Enabled = false;
    }

    protected override Task ViewReadyAsync()
    {
        var filter = _command.GetProjectFilterView();
        // Selection in each new list comes only from SelectProject, so checks made in the previous
        // list are not carried over.
        filter.FilterChanged += list =>
        {
            Projects = list;
            SetSelectedProjects();
        };
        filter.Dock = DockStyle.Fill;
        // The filter view must be a Control for this cast to succeed.
        dockFilter.Controls.Add((Control)filter);
        return Task.CompletedTask;
    }

    private void GridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        if (DisableGcProjects && e.Column == colSelected)
        {
            var project = gridView1.GetRow(e.RowHandle) as Project;
            if (project != null)
            {
                // A project is locked when its GeminiConnectedProjectStatus is not the default or
                // it has a GeminiConnectedContractId. Other rows keep the normal checkbox.
                if (project.GeminiConnectedProjectStatus != default || project.GeminiConnectedContractId.HasValue)
                {
                    e.RepositoryItem = repositoryCheckEditDisabled;
                }
            }
        }
    }

    private void gridView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        var view = (Controls.GridView)sender;
        var hitInfo = view.CalcHitInfo(new(e.X, e.Y));
        var cellInfo = gridView1.GetViewInfo().GetGridCellInfo(hitInfo);
        // A negative focused handle means no data row has focus, so nothing is copied.
        if (cellInfo != null && cellInfo.Column == colSelected && view.FocusedRowHandle >= 0)
        {
            // The value read is the state after the click, so the selected rows are set to that
            // same state.
            var selected = (bool)view.GetRowCellValue(cellInfo.RowHandle, cellInfo.Column);
            view.GetSelectedRows<Project>().ForEach(p => p.Selected = selected);
        }
        view.RefreshData();
    }

    private void SetSelectedProjects()
    {
        foreach (var item in Projects)
        {
            // With no predicate set, every project ends up unchecked.
            item.Selected = SelectProject?.Invoke(item) ?? false;
        }
        gridView1.RefreshData();
    }

    /// <summary>
    /// Needs at least one filter result first, because Projects is null before then. Unselected
    /// projects are handled the same way below.
    /// </summary>
    public List<Project> GetSelectedProjects()
    {
        return Projects.FindAll(c => c.Selected).Clone().AcceptChanges();
    }

    public List<Project> GetUnselectedProjects()
    {
        return Projects.FindAll(c => !c.Selected).Clone().AcceptChanges();
    }

    /// <summary>
    /// These explicit IView members forward to the form's own members.
    /// </summary>
    System.Drawing.Size IView.Size => base.Size;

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

    private IContainer components;
    DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colOfferNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colNotes;
    private DevExpress.XtraGrid.Columns.GridColumn colContactPerson;
    private DevExpress.XtraBars.Bar bar3;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraGrid.Columns.GridColumn colSelected;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private BindingSource bindSrcProject;
    private Controls.GridView gridView1;
    private DockManager dockManager1;
    private DockPanel dockFilter;
    private ControlContainer dockPanel1_Container;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryCheckEditDisabled;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Binds the grid to bindSrcProject with multi-select cell selection, sorted by name. The text
    /// columns are read-only, shaded and unfocusable, and the Selected column is edited by a
    /// checkbox. It also creates the left dock panel that ViewReadyAsync fills with the filter.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new LocalizedComponentResourceManager(typeof(ProjectsSelectorView));
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        bindSrcProject = new BindingSource(components);
        gridView1 = new Controls.GridView();
        colName = new DevExpress.XtraGrid.Columns.GridColumn();
        colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colOfferNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        colContactPerson = new DevExpress.XtraGrid.Columns.GridColumn();
        colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        bar3 = new DevExpress.XtraBars.Bar();
        bar1 = new DevExpress.XtraBars.Bar();
        dockManager1 = new DockManager(components);
        dockFilter = new DockPanel();
        dockPanel1_Container = new ControlContainer();
        repositoryCheckEditDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcProject).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        dockFilter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)repositoryCheckEditDisabled).BeginInit();
        SuspendLayout();
        gridControl1.DataSource = bindSrcProject;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit1, repositoryCheckEditDisabled });
        gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
        gridView1.Columns.AddRange(new[] { colName, colNumber, colOfferNumber, colNotes, colContactPerson, colSelected });
        gridView1.GridControl = gridControl1;
        gridView1.Name = "gridView1";
        gridView1.OptionsBehavior.AutoExpandAllGroups = true;
        gridView1.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;
        gridView1.OptionsSelection.MultiSelect = true;
        gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
        gridView1.OptionsView.ShowDetailButtons = false;
        gridView1.OptionsView.ShowGroupPanel = false;
        gridView1.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colName, DevExpress.Data.ColumnSortOrder.Ascending) });
        colName.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.Name = "colName";
        colName.OptionsColumn.AllowEdit = false;
        colName.OptionsColumn.AllowFocus = false;
        colNumber.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colNumber.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colNumber, "colNumber");
        colNumber.FieldName = "Number";
        colNumber.Name = "colNumber";
        colNumber.OptionsColumn.AllowEdit = false;
        colNumber.OptionsColumn.AllowFocus = false;
        colOfferNumber.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colOfferNumber.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colOfferNumber, "colOfferNumber");
        colOfferNumber.FieldName = "OfferNumber";
        colOfferNumber.Name = "colOfferNumber";
        colOfferNumber.OptionsColumn.AllowEdit = false;
        colOfferNumber.OptionsColumn.AllowFocus = false;
        colNotes.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colNotes.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colNotes, "colNotes");
        colNotes.FieldName = "Notes";
        colNotes.Name = "colNotes";
        colNotes.OptionsColumn.AllowEdit = false;
        colNotes.OptionsColumn.AllowFocus = false;
        colContactPerson.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colContactPerson.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colContactPerson, "colContactPerson");
        colContactPerson.FieldName = "CustomerContactPerson.FullName";
        colContactPerson.Name = "colContactPerson";
        colContactPerson.OptionsColumn.AllowEdit = false;
        colContactPerson.OptionsColumn.AllowFocus = false;
        resources.ApplyResources(colSelected, "colSelected");
        colSelected.ColumnEdit = repositoryItemCheckEdit1;
        colSelected.FieldName = "Selected";
        colSelected.Name = "colSelected";
        resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        bar3.BarName = "Custom 4";
        bar3.DockCol = 0;
        bar3.DockRow = 0;
        bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
        bar3.OptionsBar.AllowQuickCustomization = false;
        bar3.OptionsBar.DisableClose = true;
        bar3.OptionsBar.DisableCustomization = true;
        bar3.OptionsBar.DrawDragBorder = false;
        bar3.OptionsBar.RotateWhenVertical = false;
        bar3.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar3, "bar3");
        bar1.BarName = "Custom 4";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.RotateWhenVertical = false;
        bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar1, "bar1");
        dockManager1.Form = this;
        dockManager1.RootPanels.AddRange(new DockPanel[] { dockFilter });
        dockManager1.TopZIndexControls.AddRange(new[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl" });
        dockFilter.Controls.Add(dockPanel1_Container);
        dockFilter.Dock = DockingStyle.Left;
        dockFilter.ID = new Guid("52a69f57-a85e-4aad-b2ab-0b4574ebf796");
        resources.ApplyResources(dockFilter, "dockFilter");
        dockFilter.Name = "dockFilter";
        dockFilter.Options.ShowCloseButton = false;
        dockFilter.OriginalSize = new System.Drawing.Size(200, 200);
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        resources.ApplyResources(repositoryCheckEditDisabled, "repositoryCheckEditDisabled");
        repositoryCheckEditDisabled.Name = "repositoryCheckEditDisabled";
        repositoryCheckEditDisabled.ReadOnly = true;
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gridControl1);
        Controls.Add(dockFilter);
        Name = nameof(ProjectsSelectorView);
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcProject).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        dockFilter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)repositoryCheckEditDisabled).EndInit();
        ResumeLayout(false);
    }
}
