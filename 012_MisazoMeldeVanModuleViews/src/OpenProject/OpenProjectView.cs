/*
 * A WinForms user control that lists projects in a DevExpress grid and passes toolbar actions
 * (open, create, edit, copy, export, delete, help, Gemini projects, SmartDok disconnect, project
 * linker) to an IOpenProjectViewCommand. The project list comes from a filter view that is fetched
 * in ViewReadyAsync. Its FilterChanged event replaces _projects and calls Filter, which binds
 * either every project or only master projects to gridView1. When only masters are shown, the
 * grid's master-detail events fill a shared detail view with each master's children from
 * _projects. EnableControlsAsync recomputes the toolbar's enabled states after loading,
 * refreshing, selection changes and focus changes.
 */
namespace Misazo.MeldeVan.Module.Views.OpenProject;

using Misazo.MeldeVan.Localization;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;
using Misazo.MeldeVan.Module.Views.ProjectFilter;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraWizard;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Constants;

using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

/// <summary>
/// Open project generic view.
/// </summary>
[Localization("b4b6a723-e462-4fe1-9e04-1cf74172287a")]
public partial class OpenProjectView : UserControlWithProgressBar, IOpenProjectView
{
    /// <summary>
    /// Used in ViewReadyAsync to apply the stored layout to gridView1, after the schema columns
    /// have been added.
    /// </summary>
    private readonly ILayoutManager _layoutManager;

    /// <summary>
    /// Set by the constructor and replaced by WithCommand; every handler dereferences it, so it
    /// must be non-null before any event fires.
    /// </summary>
    private IOpenProjectViewCommand? _command;

    // Fields
    private IProjectFilterView? _projectFilterView;

    /// <summary>
    /// One view is shared by every expanded master row. It is added to the grid's view collection
    /// here, and ViewReadyAsync copies gridView1's columns into it.
    /// </summary>
    private readonly Misazo.MeldeVan.Controls.GridView _detailView;

    /// <summary>
    /// The designer caption, captured so that unchecking the master toggle can restore it.
    /// </summary>
    private readonly string? _showMasterProjectCaption;
    /// <summary>
    /// Loaded once in ViewReadyAsync. It adds the extra grid columns, and Filter uses it to fill
    /// each project's JSON-backed properties.
    /// </summary>
    private IOpenApiSchema? _userDefinedSchema;

    /// <summary>
    /// Sets the command.
    /// </summary>
    /// <param name="command">The IOpenProjectCommand.</param>
    public void WithCommand(IOpenProjectViewCommand command)
    {
        // Overwrites the command passed to the constructor; later calls use whichever command was
        // set last.
        _command = command;
    }

    /// <summary>
    /// Reads the focused row of whichever view has focus, so it can be a child project in the
    /// detail view. It yields null when no row is focused or the row is not a Project, even though
    /// the type is declared non-nullable.
    /// </summary>
    private Project CurrentProject
    {
        get
        {
            return (gridControl1.FocusedView as GridView)?.GetRow((gridControl1.FocusedView as GridView)!.FocusedRowHandle) as Project;
        }
    }

    /// <summary>
    /// Taken from gridView1 only, so rows selected inside an expanded detail view are not counted.
    /// </summary>
    private List<Project> SelectedProjects => gridView1.GetSelectedRows<Project>();

    /// <summary>
    /// The full filtered list from the filter view. The master-detail handlers search this list
    /// rather than the bound list, so children still appear when only masters are bound.
    /// </summary>
    private List<Project> _projects = new List<Project>();

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="layoutManager">The ILayoutManager</param>
    /// <param name="command">The IOpenProjectCommand</param>
    public OpenProjectView(ILayoutManager layoutManager, IOpenProjectViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;

        InitializeComponent();

        // Replaces the ListItem type that the designer set as the data source with the actual
        // status list used by the status column's lookup editor.
        bindSrcProjectStatus.DataSource = ProjectStatusExtensions.ToProjectStatusList(default);
        // Async handlers are attached through extension methods here, while the designer wires
        // only the synchronous ones.
        btnDisconnectFromSmartDok.OnAsyncItemClick(btnDisconnectFromSmartDok_ItemClickAsync, true);
        barButtonItem3.OnAsyncItemClick(barButtonItem3_ItemClickAsync);
        btnGeminiProjects.OnAsyncItemClick(btnGeminiProjects_ItemClickAsync);
        // Editing a row ends in row validation, which saves the project through the command.
        gridView1.OnAsyncValidateRow(gridView1_ValidateRowAsync);
        barButtonItem5.OnAsyncItemClick(barButtonItem5_ItemClickAsync);
        gridView1.OnAsyncFocusedRowObjectChanged(gridView1_FocusedRowObjectChangedAsync);
        gridView1.OnAsyncSelectionChanged(gridView1_SelectionChangedAsync);
        gridView1.ValidatingEditor += GridView1_ValidatingEditor;

        btnShowMasterProjects.CheckedChanged += BtnShowMasterProjects_CheckedChanged;
        // Captured after InitializeComponent, so it holds the localized caption.
        _showMasterProjectCaption = btnShowMasterProjects.Caption;

        // These handlers only take effect while EnableMasterViewMode is true, which Filter turns
        // on with the master toggle.
        gridView1.MasterRowGetLevelDefaultView += GridView1_MasterRowGetLevelDefaultView;
        gridView1.MasterRowGetChildList += GridView1_MasterRowGetChildList;
        gridView1.MasterRowGetRelationCount += GridView1_MasterRowGetRelationCount;
        gridView1.MasterRowEmpty += GridView1_MasterRowEmpty;
        gridView1.MasterRowGetRelationName += GridView1_MasterRowGetRelationName;

        _detailView = new Misazo.MeldeVan.Controls.GridView();
        gridControl1.ViewCollection.Add(_detailView);
    }

    /// <summary>
    /// This method is invoked when the view is ready.
    /// </summary>
    /// <returns>The Task</returns>
    protected override async Task ViewReadyAsync()
    {
        // The schema must be loaded before the columns are added, and the columns must exist
        // before the layout is applied.
        _userDefinedSchema = await _command.GetUserDefinedSchemaAsync();
        gridView1.AddSchemaColumns(_userDefinedSchema, addFieldNamePrefix: true);

        await _command!.ViewReadyAsync();
        await EnableControlsAsync();
        _layoutManager.ApplyLayout(gridView1);

        _projectFilterView = _command.GetProjectFilterView();
        // Each list the filter view publishes becomes the new _projects and is rebound at once.
        _projectFilterView.FilterChanged += list =>
                                            {
                                                _projects = list;
                                                Filter();
                                            };

        _projectFilterView.Dock = DockStyle.Fill;
        dockFilter.Controls.Add((Control)_projectFilterView);

        // Runs again now that the filter view is attached, so the button states reflect the
        // current focus and rights.
        await EnableControlsAsync();

        // Copies gridView1's columns, including the schema columns, into the detail view.
        // gridView1 is grouped by one column, so the copy's grouping and group panel are removed.
        _detailView.Assign(gridView1, true);
        _detailView.ClearGrouping();
        _detailView.OptionsView.ShowGroupPanel = false;
    }

    /// <summary>
    /// A reload reuses the normal refresh path through the filter view.
    /// </summary>
    public override Task ReloadAsync() => RefreshViewAsync();

    #region Master-Detail-Project

    private void GridView1_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
    {
        // Every detail level shows the same _detailView instance.
        e.DefaultView = _detailView;
    }

    /// <summary>
    /// Method occurs when the grid view needs child lists to be loaded
    /// </summary>
    /// <param name="sender">GridView</param>
    private void GridView1_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
    {
        var masterView = sender as GridView;
        var masterType = masterView!.GetRow(e.RowHandle) as Project;
        if (masterType != null)
        {
            // Children are the projects whose MasterProjectId equals the master's Id; for example,
            // master Id 5 lists every project with MasterProjectId 5.
            e.ChildList = _projects.Where(p => p.MasterProjectId == masterType.Id).ToList();
        }
    }

    /// <summary>
    /// Method occurs when the grid view needs to calculate the relation count
    /// </summary>
    /// <param name="sender">GridView</param>
    private void GridView1_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
    {
        // Each master row has exactly one relation, named in GridView1_MasterRowGetRelationName.
        e.RelationCount = 1;
    }

    /// <summary>
    /// Method occurs when a grid view needs to determine whether or not it should be considered empty
    /// </summary>
    /// <param name="sender">Gridview</param>
    private void GridView1_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
    {
        var database = sender as GridView;
        var master = database?.GetRow(e.RowHandle);
        if (master is Project proj)
        {
            // A master with no children in _projects is reported as empty, so its row has nothing
            // to expand.
            e.IsEmpty = !_projects.Any(p => p.MasterProjectId == proj.Id);
        }
    }

    /// <summary>
    /// Method occurs when a new relation becomes visible
    /// </summary>
    /// <param name="sender">GridView</param>
    private void GridView1_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
    {
        e.RelationName = "Projects";
    }

    #endregion

    private void gridView1_DoubleClick(object sender, EventArgs e)
    {
        // Opens the focused project, which may be a child row in the detail view or null when no
        // row is focused.
        _command!.OpenProject(CurrentProject);
    }

    private async Task barButtonItem3_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // The dialog is disposed after use. On OK, the change is announced, the list is reloaded,
        // and then the new project is opened.
        var dlg = _command!.GetCreateProjectView();
        using (dlg)
        {
            if (dlg.Show() == DialogResult.OK)
            {
                _command!.FireProjectChanged(dlg!.Project);
                await RefreshViewAsync();
                _command.OpenProject(dlg.Project);
            }
        }
    }

    private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command!.OpenProject(CurrentProject);
    }

    private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
    {
        ShowEditMode();
    }

    private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command!.ExportToNs3459(CurrentProject);
    }

    private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command!.CopyProject(CurrentProject);
    }

    private Task barButtonItem5_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // After confirmation, deletes every project selected in gridView1, not only the focused
        // one.
        return ShowYesNoWarning(Module.Properties.Resources.DoYouWishDeleteProject, null)
            ? _command!.DeleteProjectsAsync(SelectedProjects!)
            : Task.CompletedTask;
    }

    private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command!.ShowHelp(HelpChapters.Empty);
    }

    private async Task btnGeminiProjects_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        using IProjectListView? view = await _command!.GetGeminiProjectsViewAsync();

        // The command may return no view; in that case nothing happens.
        if (view is null)
        {
            return;
        }

        if (view.Show() == DialogResult.OK && view.CurrentProject is not null)
        {
            // The project is opened through a new Project built only from the Gemini entry's Id
            // and name; the list is then reloaded.
            _command?.OpenProject(
                new Project
                {
                    Id = view.CurrentProject.Id,
                    Name = view.CurrentProject.GeminiConnectedProjectName
                });

            await RefreshViewAsync();
        }
    }

    private void GridView1_ValidatingEditor(object? sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        if (sender is GridView gridView)
        {
            // GridView.FocusedColumn.FieldName
            if (gridView.FocusedColumn.FieldName == colName.FieldName)
            {
                // Name must be a non-empty string. No ErrorText is set here, so the grid shows its
                // default message.
                e.Valid = !string.IsNullOrEmpty(e.Value as string);
                return;
            }

            if (gridView.FocusedColumn.FieldName == colNumber.FieldName)
            {
                // Number may be empty only for a project whose Gemini status is
                // DownloadedNotConnected; for any other status an empty number is rejected with
                // the resource message.
                e.Valid = !string.IsNullOrEmpty(e.Value as string) || CurrentProject.GeminiConnectedProjectStatus == GeminiConnectedProjectStatus.DownloadedNotConnected;
                if (!e.Valid)
                {
                    e.ErrorText = Module.Properties.Resources.ProjectNumberCantBeEmpty;
                }
            }
        }
    }

    private async Task gridView1_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        // Saves the focused project, announces the change and reloads the list. e.Valid is not
        // changed, so the row is accepted.
        var project = CurrentProject;

        await _command!.UpdateProjectAsync(project);
        _command.FireProjectChanged(project);
        await RefreshViewAsync();
    }

    private Task gridView1_SelectionChangedAsync(object sender, SelectionChangedEventArgs e)
    {
        // A selection change ends edit mode, so grid cells stay read-only until the edit button is
        // pressed again.
        if (gridView1.OptionsBehavior.Editable)
        {
            gridView1.OptionsBehavior.Editable = false;
        }

        return EnableControlsAsync();
    }

    private Task gridView1_FocusedRowObjectChangedAsync(object sender, FocusedRowObjectChangedEventArgs e) =>
        EnableControlsAsync();

    private async Task btnDisconnectFromSmartDok_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        if (ShowOkCancelWarning(Module.Properties.Resources.SmartDokWillBeDeleted, null))
        {
            // List-change notifications are switched off while the command changes the project, so
            // the grid does not redraw against a half-updated row. They are turned back on even if
            // the disconnect throws; after a disconnect a single RefreshData follows.
            bindSrcProject.RaiseListChangedEvents = false;
            try
            {
                await _command!.DisconnectFromSmartDokAsync(CurrentProject!);
            }
            finally
            {
                bindSrcProject.RaiseListChangedEvents = true;
            }
            // The grid is refreshed only after notifications are switched back on, so it redraws
            // once against the updated data.
            gridView1.RefreshData();
            await EnableControlsAsync();
        }
    }

    private void btnProjectLinker_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command!.ShowProjectLinker();
    }

    private void BtnShowMasterProjects_CheckedChanged(object? sender, ItemClickEventArgs e)
    {
        // Checked shows the "show all" text; unchecked restores the caption captured in the
        // constructor.
        btnShowMasterProjects.Caption = btnShowMasterProjects.Checked ? Module.Properties.Resources.ShowAllProjects : _showMasterProjectCaption;
        Filter();
    }

    private void Filter()
    {
        // The expand buttons exist only in master-only mode, where children would otherwise be
        // hidden.
        gridView1.OptionsDetail.EnableMasterViewMode = btnShowMasterProjects.Checked;

        // Runs on every Filter call, so the schema columns have values before the list is bound.
        _projects!.AddJsonProperties(_userDefinedSchema);

        // IsMaster is compared with true, so projects where it is false or null are treated as
        // non-masters.
        bindSrcProject.DataSource = btnShowMasterProjects.Checked
                                        ? _projects!.FindAll(p => p.IsMaster == true)
                                        : _projects;

        gridView1.RefreshData();
    }

    #region Public methods

    public async Task RefreshViewAsync()
    {
        // Before ViewReadyAsync has created the filter view, only the button states are updated.
        if (_projectFilterView is not null)
        {
            await WithProgressBarAsync(_projectFilterView.LoadDataAsync);
        }

        await EnableControlsAsync();
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Makes the focused view editable, moves focus to the Name column and opens its editor. The
    /// selection handler turns editing off again.
    /// </summary>
    private void ShowEditMode()
    {
        var gridView = (gridControl1.FocusedView as GridView);
        if (gridView != null)
        {
            gridView.OptionsBehavior.Editable = true;
            gridView.Focus();
            gridView.FocusedColumn = colName;
            gridView.ShowEditor();
        }
    }

    public async Task EnableControlsAsync()
    {
        // Write rights are checked only when a project is focused; the short-circuit keeps a null
        // project from reaching the command.
        bool enableWrite = CurrentProject is not null &&
                           await _command!.HasWriteRightAsync(CurrentProject, Domain.Enums.Right.ProjectMetadata);

        bool enableCreate = _command!.HasReadRight(Domain.Enums.Right.ProjectCreateProjects);
        int selectedItems = SelectedProjects.Count();

        barButtonItem3.Enabled = enableCreate;
        barButtonItem6.Enabled = selectedItems == 1 & enableCreate;
        barButtonItem1.Enabled = selectedItems == 1;
        barButtonItem2.Enabled = enableWrite && selectedItems == 1;
        // Delete depends on the master view having focus and write rights, not on how many rows
        // are selected.
        barButtonItem5.Enabled = enableWrite && gridControl1.FocusedView == gridView1;
        // Export needs exactly one selected row, a focused project and the export right, which is
        // checked asynchronously last.
        barButtonItem8.Enabled = selectedItems == 1 && CurrentProject != null && await _command.HasReadRightAsync(
                                                        CurrentProject, Domain.Enums.Right.ProjectExport);
    }
    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem barButtonItem1;
    private DevExpress.XtraBars.BarButtonItem barButtonItem2;
    private DevExpress.XtraBars.BarButtonItem barButtonItem3;
    private DevExpress.XtraBars.BarButtonItem barButtonItem6;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colOfferNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colProjectStatus;
    private DevExpress.XtraGrid.Columns.GridColumn colRecentOpenDate;
    private System.Windows.Forms.BindingSource bindSrcProject;
    private DevExpress.XtraBars.BarButtonItem barButtonItem8;
    private System.Windows.Forms.BindingSource bindSrcProjectStatus;
    private DevExpress.XtraBars.BarButtonItem barButtonItem5;
    private DevExpress.XtraBars.BarButtonItem barButtonItem10;
    private DevExpress.XtraGrid.Columns.GridColumn colNotes;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
    private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
    private DevExpress.XtraGrid.Columns.GridColumn colContactPerson;
    private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colGeminiConnected;
    private DevExpress.XtraBars.BarButtonItem btnConnectToGemini;
    private DevExpress.XtraBars.BarButtonItem btnGeminiProjects;
    private Misazo.MeldeVan.Controls.GridView gridView1;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockFilter;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraGrid.Columns.GridColumn colCreated;
    private DevExpress.XtraGrid.Columns.GridColumn colSmartDokProjectName;
    private DevExpress.XtraGrid.Columns.GridColumn colSmartDokProjectId;
    private DevExpress.XtraBars.BarButtonItem btnDisconnectFromSmartDok;
    private DevExpress.XtraBars.BarButtonItem btnMasterProject;
    private DevExpress.XtraGrid.Columns.GridColumn colOfferDeadline;
    private DevExpress.XtraBars.BarCheckItem btnShowMasterProjects;

    /// <summary>
    /// Disposes the components container, which owns the bar manager, the dock manager and both
    /// binding sources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the toolbar, the left-docked filter panel and the grid. gridView1 is grouped by one
    /// column, sorted by status and then name, allows multi-select and starts read-only. Captions
    /// come from the localized resource manager.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(OpenProjectView));
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar2 = new DevExpress.XtraBars.Bar();
        barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
        btnGeminiProjects = new DevExpress.XtraBars.BarButtonItem();
        btnDisconnectFromSmartDok = new DevExpress.XtraBars.BarButtonItem();
        btnMasterProject = new DevExpress.XtraBars.BarButtonItem();
        btnShowMasterProjects = new DevExpress.XtraBars.BarCheckItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        dockFilter = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        btnConnectToGemini = new DevExpress.XtraBars.BarButtonItem();
        bindSrcProjectStatus = new System.Windows.Forms.BindingSource(components);
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        bindSrcProject = new System.Windows.Forms.BindingSource(components);
        gridView1 = new Misazo.MeldeVan.Controls.GridView();
        colName = new DevExpress.XtraGrid.Columns.GridColumn();
        colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colOfferNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colProjectStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
        colRecentOpenDate = new DevExpress.XtraGrid.Columns.GridColumn();
        colContactPerson = new DevExpress.XtraGrid.Columns.GridColumn();
        colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colGeminiConnected = new DevExpress.XtraGrid.Columns.GridColumn();
        colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
        colSmartDokProjectName = new DevExpress.XtraGrid.Columns.GridColumn();
        colSmartDokProjectId = new DevExpress.XtraGrid.Columns.GridColumn();
        colOfferDeadline = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        dockFilter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)bindSrcProjectStatus).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcProject).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit6).BeginInit();
        SuspendLayout();
        //
        // barManager1
        //
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.DockManager = dockManager1;
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItem1, barButtonItem2, barButtonItem3, barButtonItem6, barButtonItem8, barButtonItem5, barButtonItem10, btnConnectToGemini, btnGeminiProjects, btnDisconnectFromSmartDok, btnMasterProject, btnShowMasterProjects });
        barManager1.MaxItemId = 47;
        //
        // bar2
        //
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
        {
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem8),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(btnGeminiProjects),
            new DevExpress.XtraBars.LinkPersistInfo(btnDisconnectFromSmartDok),
            new DevExpress.XtraBars.LinkPersistInfo(btnMasterProject),
            new DevExpress.XtraBars.LinkPersistInfo(btnShowMasterProjects)
        });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableClose = true;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.MultiLine = true;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        //
        // barButtonItem3
        //
        resources.ApplyResources(barButtonItem3, "barButtonItem3");
        barButtonItem3.Id = 2;
        barButtonItem3.Name = "barButtonItem3";
        //
        // barButtonItem1
        //
        resources.ApplyResources(barButtonItem1, "barButtonItem1");
        barButtonItem1.Id = 0;
        barButtonItem1.Name = "barButtonItem1";
        barButtonItem1.ItemClick += barButtonItem1_ItemClick;
        //
        // barButtonItem2
        //
        resources.ApplyResources(barButtonItem2, "barButtonItem2");
        barButtonItem2.Id = 1;
        barButtonItem2.Name = "barButtonItem2";
        barButtonItem2.ItemClick += barButtonItem2_ItemClick;
        //
        // barButtonItem8
        //
        resources.ApplyResources(barButtonItem8, "barButtonItem8");
        barButtonItem8.Id = 12;
        barButtonItem8.Name = "barButtonItem8";
        barButtonItem8.ItemClick += barButtonItem8_ItemClick;
        //
        // barButtonItem6
        //
        resources.ApplyResources(barButtonItem6, "barButtonItem6");
        barButtonItem6.Id = 6;
        barButtonItem6.Name = "barButtonItem6";
        barButtonItem6.ItemClick += barButtonItem6_ItemClick;
        //
        // barButtonItem5
        //
        resources.ApplyResources(barButtonItem5, "barButtonItem5");
        barButtonItem5.Id = 33;
        barButtonItem5.Name = "barButtonItem5";
        //
        // barButtonItem10
        //
        barButtonItem10.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        resources.ApplyResources(barButtonItem10, "barButtonItem10");
        barButtonItem10.Id = 35;
        barButtonItem10.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem10.ImageOptions.Image");
        barButtonItem10.Name = "barButtonItem10";
        barButtonItem10.ItemClick += barButtonItem10_ItemClick;
        //
        // btnGeminiProjects
        //
        resources.ApplyResources(btnGeminiProjects, "btnGeminiProjects");
        btnGeminiProjects.Id = 42;
        btnGeminiProjects.Name = "btnGeminiProjects";
        //
        // btnDisconnectFromSmartDok
        //
        resources.ApplyResources(btnDisconnectFromSmartDok, "btnDisconnectFromSmartDok");
        btnDisconnectFromSmartDok.Id = 44;
        btnDisconnectFromSmartDok.Name = "btnDisconnectFromSmartDok";
        //
        // btnMasterProject
        //
        resources.ApplyResources(btnMasterProject, "btnMasterProject");
        btnMasterProject.Id = 45;
        btnMasterProject.Name = "btnMasterProject";
        btnMasterProject.ItemClick += btnProjectLinker_ItemClick;
        //
        // btnShowMasterProjects
        //
        resources.ApplyResources(btnShowMasterProjects, "btnShowMasterProjects");
        btnShowMasterProjects.Id = 46;
        btnShowMasterProjects.Name = "btnShowMasterProjects";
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
        // dockManager1
        //
        dockManager1.Form = this;
        dockManager1.MenuManager = barManager1;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockFilter });
        dockManager1.TopZIndexControls.AddRange(new string[]
        {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"
        });
        //
        // dockFilter
        //
        dockFilter.Controls.Add(dockPanel1_Container);
        dockFilter.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockFilter.ID = new System.Guid("29fea48e-4361-4c52-bf57-6ba63d188675");
        resources.ApplyResources(dockFilter, "dockFilter");
        dockFilter.Name = "dockFilter";
        dockFilter.Options.ShowCloseButton = false;
        dockFilter.OriginalSize = new System.Drawing.Size(200, 200);
        //
        // dockPanel1_Container
        //
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        //
        // btnConnectToGemini
        //
        resources.ApplyResources(btnConnectToGemini, "btnConnectToGemini");
        btnConnectToGemini.Id = 41;
        btnConnectToGemini.Name = "btnConnectToGemini";
        //
        // bindSrcProjectStatus
        //
        bindSrcProjectStatus.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
        //
        // gridControl1
        //
        gridControl1.DataSource = bindSrcProject;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit6 });
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
        //
        // bindSrcProject
        //
        bindSrcProject.DataSource = typeof(Project);
        //
        // gridView1
        //
        gridView1.Appearance.Row.BackColor = System.Drawing.SystemColors.ControlLight;
        gridView1.Appearance.Row.Options.UseBackColor = true;
        gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colNumber, colOfferNumber, colProjectStatus, colNotes, colCustomerName, colRecentOpenDate, colContactPerson, colCustomerNumber, colGeminiConnected, colCreated, colSmartDokProjectName, colSmartDokProjectId, colOfferDeadline });
        gridView1.GridControl = gridControl1;
        gridView1.GroupCount = 1;
        gridView1.Name = "gridView1";
        gridView1.OptionsBehavior.AutoExpandAllGroups = true;
        gridView1.OptionsBehavior.Editable = false;
        gridView1.OptionsDetail.EnableMasterViewMode = false;
        gridView1.OptionsDetail.ShowDetailTabs = false;
        gridView1.OptionsSelection.MultiSelect = true;
        gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[]
        {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colProjectStatus, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colName, DevExpress.Data.ColumnSortOrder.Ascending)
        });
        gridView1.DoubleClick += gridView1_DoubleClick;
        //
        // colName
        //
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.Name = "colName";
        //
        // colNumber
        //
        resources.ApplyResources(colNumber, "colNumber");
        colNumber.FieldName = "Number";
        colNumber.Name = "colNumber";
        //
        // colOfferNumber
        //
        resources.ApplyResources(colOfferNumber, "colOfferNumber");
        colOfferNumber.FieldName = "OfferNumber";
        colOfferNumber.Name = "colOfferNumber";
        //
        // colProjectStatus
        //
        resources.ApplyResources(colProjectStatus, "colProjectStatus");
        colProjectStatus.ColumnEdit = repositoryItemLookUpEdit6;
        colProjectStatus.FieldName = "ProjectStatus";
        colProjectStatus.Name = "colProjectStatus";
        //
        // repositoryItemLookUpEdit6
        //
        resources.ApplyResources(repositoryItemLookUpEdit6, "repositoryItemLookUpEdit6");
        repositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit6.Buttons"))
        });
        repositoryItemLookUpEdit6.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
        {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit6.Columns"), resources.GetString("repositoryItemLookUpEdit6.Columns1"))
        });
        repositoryItemLookUpEdit6.DataSource = bindSrcProjectStatus;
        repositoryItemLookUpEdit6.DisplayMember = "Text";
        repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
        repositoryItemLookUpEdit6.ShowFooter = false;
        repositoryItemLookUpEdit6.ShowHeader = false;
        repositoryItemLookUpEdit6.ValueMember = "Value";
        //
        // colNotes
        //
        resources.ApplyResources(colNotes, "colNotes");
        colNotes.FieldName = "Notes";
        colNotes.Name = "colNotes";
        //
        // colCustomerName
        //
        resources.ApplyResources(colCustomerName, "colCustomerName");
        colCustomerName.FieldName = "Customer.Name";
        colCustomerName.Name = "colCustomerName";
        colCustomerName.OptionsColumn.AllowEdit = false;
        //
        // colRecentOpenDate
        //
        resources.ApplyResources(colRecentOpenDate, "colRecentOpenDate");
        colRecentOpenDate.FieldName = "LastOpenedDate";
        colRecentOpenDate.Name = "colRecentOpenDate";
        colRecentOpenDate.OptionsColumn.AllowEdit = false;
        //
        // colContactPerson
        //
        resources.ApplyResources(colContactPerson, "colContactPerson");
        colContactPerson.FieldName = "CustomerContactPerson.FullName";
        colContactPerson.Name = "colContactPerson";
        colContactPerson.OptionsColumn.AllowEdit = false;
        //
        // colCustomerNumber
        //
        resources.ApplyResources(colCustomerNumber, "colCustomerNumber");
        colCustomerNumber.FieldName = "CustomerNumber";
        colCustomerNumber.Name = "colCustomerNumber";
        //
        // colGeminiConnected
        //
        resources.ApplyResources(colGeminiConnected, "colGeminiConnected");
        colGeminiConnected.FieldName = "GeminiConnectedProjectStatus";
        gridControl1.RepositoryItems.Add(colGeminiConnected.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit { DataSource = GeminiConnectedProjectStatus.NotConnected.ToListItem(true), DisplayMember = "Text", ValueMember = "Value" });
        colGeminiConnected.Name = "colGeminiConnected";
        colGeminiConnected.OptionsColumn.AllowEdit = false;
        colGeminiConnected.OptionsColumn.ReadOnly = true;
        //
        // colCreated
        //
        resources.ApplyResources(colCreated, "colCreated");
        colCreated.FieldName = "Created";
        colCreated.Name = "colCreated";
        colCreated.OptionsColumn.AllowEdit = false;
        colCreated.OptionsColumn.ReadOnly = true;
        //
        // colSmartDokProjectName
        //
        resources.ApplyResources(colSmartDokProjectName, "colSmartDokProjectName");
        colSmartDokProjectName.FieldName = "SmartDokProjectName";
        colSmartDokProjectName.Name = "colSmartDokProjectName";
        colSmartDokProjectName.OptionsColumn.AllowEdit = false;
        colSmartDokProjectName.OptionsColumn.ReadOnly = true;
        //
        // colSmartDokProjectId
        //
        resources.ApplyResources(colSmartDokProjectId, "colSmartDokProjectId");
        colSmartDokProjectId.FieldName = "SmartDokProjectId";
        colSmartDokProjectId.Name = "colSmartDokProjectId";
        colSmartDokProjectId.OptionsColumn.AllowEdit = false;
        colSmartDokProjectId.OptionsColumn.ReadOnly = true;
        //
        // colOfferDeadline
        //
        resources.ApplyResources(colOfferDeadline, "colOfferDeadline");
        colOfferDeadline.FieldName = "OfferDeadline";
        colOfferDeadline.Name = "colOfferDeadline";
        //
        // OpenProjectView
        //
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gridControl1);
        Controls.Add(dockFilter);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "OpenProjectView";
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        dockFilter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)bindSrcProjectStatus).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcProject).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit6).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
