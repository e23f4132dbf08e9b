/*
 * A WinForms view showing a connected project's status, id, sync permission and a grid of sync
 * conflicts, all fetched through the command object. ViewReadyAsync and ReloadAsync run
 * LoadDataAsync under the progress bar and then raise Loaded. Pressing Delete on selected grid
 * rows clears them through the command and then drops them from the bound list. The export button
 * writes the grid to an xlsx file. The id label becomes a clickable link only when the first load
 * finds the project Locked or Synchronized.
 */
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;

[Localization("caa481d9-acbd-43be-a050-aea9fb673a92")]
public class ProjectDetailsView : UserControlWithProgressBar, IProjectDetailsView
{
    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Not readonly, so WithCommand can swap the command after construction; every later data call
    /// goes through whichever command is current.
    /// </summary>
    private IProjectDetailsViewCommand _command;

    private Guid _geminiConnectedProjectId;

    private System.ComponentModel.IContainer? components = null;
    private DevExpress.XtraLayout.LayoutControl layoutControl1 = null!;
    private DevExpress.XtraLayout.LayoutControlGroup Root = null!;
    private DevExpress.XtraEditors.LookUpEdit editProjectStatus = null!;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1 = null!;
    private BindingSource bindSrcProjectStatus = null!;
    private DevExpress.XtraGrid.GridControl grdcConflict = null!;
    private DevExpress.XtraGrid.Views.Grid.GridView grdvConflict = null!;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5 = null!;
    private BindingSource bindSrcConflict = null!;
    private DevExpress.XtraEditors.LabelControl labelControl1 = null!;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4 = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colStatusCode = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colError = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colMethod = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colUrl = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colDate = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colReason = null!;
    private DevExpress.XtraBars.BarManager barManager1 = null!;
    private DevExpress.XtraBars.Bar bar2 = null!;
    private DevExpress.XtraBars.BarButtonItem btnExportConflicts = null!;
    private DevExpress.XtraBars.BarDockControl barDockControlTop = null!;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom = null!;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft = null!;
    private DevExpress.XtraBars.BarDockControl barDockControlRight = null!;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1 = null!;
    private DevExpress.XtraEditors.LabelControl lblProjectId = null!;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2 = null!;
    private DevExpress.XtraEditors.CheckEdit chkPermittedSync = null!;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7 = null!;

    /// <summary>
    /// Starts with an empty delegate so Loaded() can be raised without a null check when nobody has
    /// subscribed.
    /// </summary>
    public event Action Loaded = () => { };
    public void WithCommand(IProjectDetailsViewCommand command) => _command = command;

    /// <summary>
    /// Falls back to Initialized while the lookup has no value, for example before LoadDataAsync
    /// has run.
    /// </summary>
    private GeminiConnectedProjectStatus ProjectStatus { get => (GeminiConnectedProjectStatus)(editProjectStatus.EditValue ?? GeminiConnectedProjectStatus.Initialized); set => editProjectStatus.EditValue = value; }
    private List<ListItem> ProjectStatuses { set => bindSrcProjectStatus.DataSource = value; }

    /// <summary>
    /// The designer sets the data source to typeof(Conflict), so this getter returns null until a
    /// list is loaded, and SyncConflictCount reports 0 until then.
    /// </summary>
    private List<Conflict>? Conflicts { get => bindSrcConflict.DataSource as List<Conflict>; set { bindSrcConflict.DataSource = value; grdvConflict.RefreshData(); } }
    public int SyncConflictCount => Conflicts?.Count ?? 0;
    /// <summary>
    /// The setter also copies the id into the label, keeping the stored value and the displayed
    /// text the same.
    /// </summary>
    private Guid GeminiConnectedProjectId { get => _geminiConnectedProjectId; set { _geminiConnectedProjectId = value; lblProjectId.Text = value.ToString(); } }

    private bool PermittedToSync { get => chkPermittedSync.Checked; set => chkPermittedSync.Checked = value; }

    public ProjectDetailsView(ILayoutManager layoutManager, IProjectDetailsViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        InitializeComponent();
        // Registered after InitializeComponent because grdvConflict only exists once that has run.
        grdvConflict.OnAsyncKeyUp(grdvConflict_KeyUpAsync);
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(LoadDataAsync);
        ProjectStatuses = EnumExtensions.ToListItem(GeminiConnectedProjectStatus.Initialized, true);
        _layoutManager.ApplyLayout(grdvConflict);

        // This reads the status that LoadDataAsync just set. The check happens only here, so a
        // later ReloadAsync does not add or remove the link.
        if (ProjectStatus is GeminiConnectedProjectStatus.Locked or GeminiConnectedProjectStatus.Synchronized)
        {
            lblProjectId.Cursor = Cursors.Hand;
            lblProjectId.Font = new Font(lblProjectId.Font, FontStyle.Underline);
            lblProjectId.Click += LblProjectId_Click;
        }

        Loaded();
    }

    public override async Task ReloadAsync()
    {
        await WithProgressBarAsync(LoadDataAsync);
        Loaded();
    }

    private void btnExportConflicts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The using block disposes the dialog. Nothing is exported unless the user confirms with
        // OK.
        using (var d = new SaveFileDialog())
        {
            d.FileName = "Conflicts.xlsx";
            if (d.ShowDialog() == DialogResult.OK)
                grdvConflict.ExportToXlsx(d.FileName);
        }
    }

    private void LblProjectId_Click(object? sender, EventArgs e)
    {
        var link = _command.GetGeminiConnectedProjectLink(GeminiConnectedProjectId);
        OpenLink(link);
    }

    private async Task grdvConflict_KeyUpAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            var conflicts = grdvConflict.GetSelectedRows<Conflict>();
            if (conflicts.Count > 0)
            {
                // The command clears the conflicts before the local list changes. If that call
                // throws, the rows stay in the grid.
                await WithProgressBarAsync(() => _command.ClearConflictsAsync(conflicts));

                foreach (var conflict in conflicts)
                    Conflicts!.Remove(conflict);

                // The bound value is a plain List, which raises no change events, so the grid has
                // to be told to re-read it.
                grdvConflict.RefreshData();
            }
        }
    }

    /// <summary>
    /// The three command calls run one after another, and each result is pushed into its control as
    /// it arrives.
    /// </summary>
    private async Task LoadDataAsync()
    {
        var info = await _command.GetConnectedProjectInfoAsync();
        ProjectStatus = info.GeminiConnectedProjectStatus;
        GeminiConnectedProjectId = info.GeminiConnectedProjectId;
        PermittedToSync = await _command.HasSyncAccessAsync();
        Conflicts = await _command.GetConflictsAsync();
    }

    /// <summary>
    /// These partial refreshes update only their own control and skip the progress bar.
    /// </summary>
    public async Task ReloadPermissionsAsync() => PermittedToSync = await _command.HasSyncAccessAsync();

    public async Task ReloadConflictsAsync() => Conflicts = await _command.GetConflictsAsync();

    protected override void Dispose(bool disposing)
    {
        // The components container owns barManager1 and both binding sources, so disposing it
        // releases them too.
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree between BeginInit and EndInit. The grid binds to bindSrcConflict,
    /// and the status lookup binds to bindSrcProjectStatus using Value and Text. Both editors are
    /// read-only, and captions and images come from the localized resource manager.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ProjectDetailsView));
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        chkPermittedSync = new DevExpress.XtraEditors.CheckEdit();
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar2 = new DevExpress.XtraBars.Bar();
        btnExportConflicts = new DevExpress.XtraBars.BarButtonItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        lblProjectId = new DevExpress.XtraEditors.LabelControl();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        grdcConflict = new DevExpress.XtraGrid.GridControl();
        bindSrcConflict = new BindingSource(components);
        grdvConflict = new DevExpress.XtraGrid.Views.Grid.GridView();
        colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
        colStatusCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colReason = new DevExpress.XtraGrid.Columns.GridColumn();
        colError = new DevExpress.XtraGrid.Columns.GridColumn();
        colMethod = new DevExpress.XtraGrid.Columns.GridColumn();
        colUrl = new DevExpress.XtraGrid.Columns.GridColumn();
        colDate = new DevExpress.XtraGrid.Columns.GridColumn();
        editProjectStatus = new DevExpress.XtraEditors.LookUpEdit();
        bindSrcProjectStatus = new BindingSource(components);
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chkPermittedSync.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdcConflict).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcConflict).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvConflict).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editProjectStatus.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcProjectStatus).BeginInit();
        ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        SuspendLayout();
        // layoutControl1
        layoutControl1.Controls.Add(chkPermittedSync);
        layoutControl1.Controls.Add(lblProjectId);
        layoutControl1.Controls.Add(labelControl1);
        layoutControl1.Controls.Add(grdcConflict);
        layoutControl1.Controls.Add(editProjectStatus);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(746, 283, 650, 400);
        layoutControl1.Root = Root;
        // chkPermittedSync
        resources.ApplyResources(chkPermittedSync, "chkPermittedSync");
        chkPermittedSync.MenuManager = barManager1;
        chkPermittedSync.Name = "chkPermittedSync";
        chkPermittedSync.Properties.Caption = resources.GetString("chkPermittedSync.Properties.Caption");
        chkPermittedSync.Properties.ReadOnly = true;
        chkPermittedSync.StyleController = layoutControl1;
        // barManager1
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnExportConflicts });
        barManager1.MaxItemId = 1;
        // bar2
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
        {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnExportConflicts, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)
        });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // btnExportConflicts
        resources.ApplyResources(btnExportConflicts, "btnExportConflicts");
        btnExportConflicts.Id = 0;
        btnExportConflicts.ImageOptions.Image = (Image)resources.GetObject("btnExportConflicts.ImageOptions.Image")!;
        btnExportConflicts.ImageOptions.LargeImage = (Image)resources.GetObject("btnExportConflicts.ImageOptions.LargeImage")!;
        btnExportConflicts.Name = "btnExportConflicts";
        btnExportConflicts.ItemClick += btnExportConflicts_ItemClick;
        // barDockControlTop
        barDockControlTop.CausesValidation = false;
        resources.ApplyResources(barDockControlTop, "barDockControlTop");
        barDockControlTop.Manager = barManager1;
        // barDockControlBottom
        barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
        barDockControlBottom.Manager = barManager1;
        // barDockControlLeft
        barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
        barDockControlLeft.Manager = barManager1;
        // barDockControlRight
        barDockControlRight.CausesValidation = false;
        resources.ApplyResources(barDockControlRight, "barDockControlRight");
        barDockControlRight.Manager = barManager1;
        // lblProjectId
        resources.ApplyResources(lblProjectId, "lblProjectId");
        lblProjectId.Name = "lblProjectId";
        lblProjectId.StyleController = layoutControl1;
        // labelControl1
        labelControl1.Appearance.Font = (Font)resources.GetObject("labelControl1.Appearance.Font")!;
        labelControl1.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Name = "labelControl1";
        labelControl1.StyleController = layoutControl1;
        // grdcConflict
        grdcConflict.DataSource = bindSrcConflict;
        resources.ApplyResources(grdcConflict, "grdcConflict");
        grdcConflict.MainView = grdvConflict;
        grdcConflict.Name = "grdcConflict";
        grdcConflict.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvConflict });
        // bindSrcConflict
        bindSrcConflict.DataSource = typeof(Conflict);
        // grdvConflict
        grdvConflict.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colDescription, colStatusCode, colReason, colError, colMethod, colUrl, colDate });
        grdvConflict.GridControl = grdcConflict;
        grdvConflict.Name = "grdvConflict";
        grdvConflict.OptionsBehavior.Editable = false;
        grdvConflict.OptionsView.ShowDetailButtons = false;
        grdvConflict.OptionsView.ShowGroupPanel = false;
        grdvConflict.OptionsSelection.MultiSelect = true;
        // colDescription
        resources.ApplyResources(colDescription, "colDescription");
        colDescription.FieldName = "Description";
        colDescription.Name = "colDescription";
        // colStatusCode
        resources.ApplyResources(colStatusCode, "colStatusCode");
        colStatusCode.FieldName = "StatusCode";
        colStatusCode.Name = "colStatusCode";
        // colReason
        resources.ApplyResources(colReason, "colReason");
        colReason.FieldName = "Reason";
        colReason.Name = "colReason";
        // colError
        resources.ApplyResources(colError, "colError");
        colError.FieldName = "Error";
        colError.Name = "colError";
        // colMethod
        resources.ApplyResources(colMethod, "colMethod");
        colMethod.FieldName = "Method";
        colMethod.Name = "colMethod";
        // colUrl
        resources.ApplyResources(colUrl, "colUrl");
        colUrl.FieldName = "Url";
        colUrl.Name = "colUrl";
        // colDate
        resources.ApplyResources(colDate, "colDate");
        colDate.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
        colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colDate.FieldName = "Date";
        colDate.Name = "colDate";
        // editProjectStatus
        resources.ApplyResources(editProjectStatus, "editProjectStatus");
        editProjectStatus.Name = "editProjectStatus";
        editProjectStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editProjectStatus.Properties.Buttons")!)
        });
        editProjectStatus.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
        {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                resources.GetString("editProjectStatus.Properties.Columns"),
                resources.GetString("editProjectStatus.Properties.Columns1"),
                (int)resources.GetObject("editProjectStatus.Properties.Columns2")!,
                (DevExpress.Utils.FormatType)resources.GetObject("editProjectStatus.Properties.Columns3")!,
                resources.GetString("editProjectStatus.Properties.Columns4"),
                (bool)resources.GetObject("editProjectStatus.Properties.Columns5")!,
                (DevExpress.Utils.HorzAlignment)resources.GetObject("editProjectStatus.Properties.Columns6")!,
                (DevExpress.Data.ColumnSortOrder)resources.GetObject("editProjectStatus.Properties.Columns7")!,
                (DevExpress.Utils.DefaultBoolean)resources.GetObject("editProjectStatus.Properties.Columns8")!)
        });
        editProjectStatus.Properties.DataSource = bindSrcProjectStatus;
        editProjectStatus.Properties.DisplayMember = "Text";
        editProjectStatus.Properties.ReadOnly = true;
        editProjectStatus.Properties.ShowFooter = false;
        editProjectStatus.Properties.ShowHeader = false;
        editProjectStatus.Properties.ShowLines = false;
        editProjectStatus.Properties.ValueMember = "Value";
        editProjectStatus.StyleController = layoutControl1;
        // bindSrcProjectStatus
        bindSrcProjectStatus.DataSource = typeof(ListItem);
        // Root
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem5, layoutControlItem4, emptySpaceItem1, layoutControlItem2, layoutControlItem7 });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 6, 0);
        Root.Size = new Size(686, 761);
        Root.TextVisible = false;
        // layoutControlItem1
        layoutControlItem1.Control = editProjectStatus;
        layoutControlItem1.Location = new Point(0, 17);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new Size(686, 24);
        resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
        layoutControlItem1.TextSize = new Size(122, 13);
        // layoutControlItem5
        layoutControlItem5.Control = grdcConflict;
        layoutControlItem5.ImageOptions.Image = (Image)resources.GetObject("layoutControlItem5.ImageOptions.Image")!;
        layoutControlItem5.Location = new Point(0, 112);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlItem5.Size = new Size(686, 643);
        resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
        layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
        layoutControlItem5.TextSize = new Size(122, 16);
        // layoutControlItem4
        layoutControlItem4.Control = labelControl1;
        layoutControlItem4.Location = new Point(0, 65);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new Size(686, 30);
        resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
        layoutControlItem4.TextSize = new Size(122, 13);
        // emptySpaceItem1
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(0, 95);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(686, 17);
        emptySpaceItem1.TextSize = new Size(0, 0);
        // layoutControlItem2
        layoutControlItem2.Control = lblProjectId;
        layoutControlItem2.Location = new Point(0, 0);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new Size(686, 17);
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.TextSize = new Size(122, 13);
        // layoutControlItem7
        layoutControlItem7.Control = chkPermittedSync;
        layoutControlItem7.Location = new Point(0, 41);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Size = new Size(686, 24);
        resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
        layoutControlItem7.TextSize = new Size(122, 13);
        // ProjectDetailsView
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ProjectDetailsView";
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)chkPermittedSync.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdcConflict).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcConflict).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvConflict).EndInit();
        ((System.ComponentModel.ISupportInitialize)editProjectStatus.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcProjectStatus).EndInit();
        ((System.ComponentModel.ISupportInitialize)Root).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
