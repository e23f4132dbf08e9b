namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

partial class SyncChangesView
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
        this.lblMasterProjectWarning = new DevExpress.XtraEditors.LabelControl();
        this.layoutItemMasterProjectWarning = new DevExpress.XtraLayout.LayoutControlItem();
        this.grdcPosts = new DevExpress.XtraGrid.GridControl();
        this.bindSrcPosts = new System.Windows.Forms.BindingSource(this.components);
        this.grdvPosts = new Misazo.MeldeVan.Controls.GridView();
        this.colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colConnected = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colChanged = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUploadDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colValidationErrors = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colHttpError = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        this.layoutItemPosts = new DevExpress.XtraLayout.LayoutControlItem();
        this.btnViewOriginal = new DevExpress.XtraEditors.SimpleButton();
        this.layoutItemViewOriginal = new DevExpress.XtraLayout.LayoutControlItem();
        this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.btnOpenProject = new DevExpress.XtraEditors.SimpleButton();
        this.layoutItemOpenProject = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
        this.layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutItemMasterProjectWarning)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdcPosts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcPosts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvPosts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutItemPosts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutItemViewOriginal)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutItemOpenProject)).BeginInit();
        this.SuspendLayout();
        // 
        // layoutControl1
        // 
        this.layoutControl1.Controls.Add(this.lblMasterProjectWarning);
        this.layoutControl1.Controls.Add(this.grdcPosts);
        this.layoutControl1.Controls.Add(this.btnViewOriginal);
        this.layoutControl1.Controls.Add(this.btnOpenProject);
        this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControl1.Location = new System.Drawing.Point(0, 0);
        this.layoutControl1.Name = "layoutControl1";
        this.layoutControl1.Root = this.Root;
        this.layoutControl1.Size = new System.Drawing.Size(640, 400);
        this.layoutControl1.TabIndex = 0;
        this.layoutControl1.Text = "layoutControl1";
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
        this.Root.GroupBordersVisible = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemMasterProjectWarning,
            this.layoutItemPosts,
            this.layoutItemViewOriginal,
            this.emptySpaceItem1,
            this.layoutItemOpenProject});
        this.Root.Name = "Root";
        this.Root.Size = new System.Drawing.Size(640, 400);
        this.Root.TextVisible = false;
        // 
        // lblMasterProjectWarning
        // 
        this.lblMasterProjectWarning.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblMasterProjectWarning.Appearance.Options.UseForeColor = true;
        this.lblMasterProjectWarning.Location = new System.Drawing.Point(12, 12);
        this.lblMasterProjectWarning.Name = "lblMasterProjectWarning";
        this.lblMasterProjectWarning.Size = new System.Drawing.Size(616, 13);
        this.lblMasterProjectWarning.StyleController = this.layoutControl1;
        this.lblMasterProjectWarning.TabIndex = 0;
        // 
        // layoutItemMasterProjectWarning
        // 
        this.layoutItemMasterProjectWarning.Control = this.lblMasterProjectWarning;
        this.layoutItemMasterProjectWarning.Location = new System.Drawing.Point(0, 0);
        this.layoutItemMasterProjectWarning.Name = "layoutItemMasterProjectWarning";
        this.layoutItemMasterProjectWarning.Size = new System.Drawing.Size(620, 17);
        this.layoutItemMasterProjectWarning.TextVisible = false;
        // 
        // grdcPosts
        // 
        this.grdcPosts.DataSource = this.bindSrcPosts;
        this.grdcPosts.Location = new System.Drawing.Point(12, 29);
        this.grdcPosts.MainView = this.grdvPosts;
        this.grdcPosts.Name = "grdcPosts";
        this.grdcPosts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
        this.grdcPosts.Size = new System.Drawing.Size(616, 329);
        this.grdcPosts.TabIndex = 1;
        this.grdcPosts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvPosts});
        // 
        // bindSrcPosts
        // 
        this.bindSrcPosts.DataSource = typeof(Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges.Models.Post);
        this.bindSrcPosts.CurrentChanged += new System.EventHandler(this.bindSrcPosts_CurrentChanged);
        // 
        // grdvPosts
        // 
        this.grdvPosts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPostNr,
            this.colConnected,
            this.colChanged,
            this.colUploadDate,
            this.colValidationErrors,
            this.colHttpError});
        this.grdvPosts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.grdvPosts.GridControl = this.grdcPosts;
        this.grdvPosts.Name = "grdvPosts";
        this.grdvPosts.OptionsBehavior.Editable = false;
        this.grdvPosts.OptionsCustomization.AllowColumnMoving = false;
        this.grdvPosts.OptionsCustomization.AllowGroup = false;
        this.grdvPosts.OptionsMenu.EnableColumnMenu = false;
        this.grdvPosts.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.grdvPosts.OptionsView.RowAutoHeight = true;
        this.grdvPosts.OptionsView.ShowGroupPanel = false;
        this.grdvPosts.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdvPosts_CustomColumnDisplayText);
        this.grdvPosts.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grdvPosts_RowCellStyle);
        // 
        // colPostNr
        // 
        this.colPostNr.Caption = Properties.Resources.PostNr;
        this.colPostNr.FieldName = "PostNr";
        this.colPostNr.Name = "colPostNr";
        this.colPostNr.Visible = true;
        this.colPostNr.VisibleIndex = 0;
        this.colPostNr.Width = 90;
        // 
        // colConnected
        // 
        this.colConnected.Caption = Properties.Resources.Connected;
        this.colConnected.FieldName = "Connected";
        this.colConnected.Name = "colConnected";
        this.colConnected.Visible = true;
        this.colConnected.VisibleIndex = 1;
        this.colConnected.Width = 70;
        // 
        // colChanged
        // 
        this.colChanged.Caption = Properties.Resources.Changed;
        this.colChanged.FieldName = "Changed";
        this.colChanged.Name = "colChanged";
        this.colChanged.Visible = true;
        this.colChanged.VisibleIndex = 2;
        this.colChanged.Width = 70;
        // 
        // colUploadDate
        // 
        this.colUploadDate.Caption = Properties.Resources.Uploaded;
        this.colUploadDate.DisplayFormat.FormatString = "g";
        this.colUploadDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.colUploadDate.FieldName = "UploadDate";
        this.colUploadDate.Name = "colUploadDate";
        this.colUploadDate.Visible = true;
        this.colUploadDate.VisibleIndex = 3;
        this.colUploadDate.Width = 110;
        // 
        // colValidationErrors
        // 
        this.colValidationErrors.Caption = Properties.Resources.Validation;
        this.colValidationErrors.ColumnEdit = this.repositoryItemMemoEdit1;
        this.colValidationErrors.FieldName = "ValidationErrors";
        this.colValidationErrors.Name = "colValidationErrors";
        this.colValidationErrors.Visible = true;
        this.colValidationErrors.VisibleIndex = 4;
        this.colValidationErrors.Width = 130;
        // 
        // colHttpError
        // 
        this.colHttpError.Caption = Properties.Resources.Error;
        this.colHttpError.ColumnEdit = this.repositoryItemMemoEdit1;
        this.colHttpError.FieldName = "HttpError";
        this.colHttpError.Name = "colHttpError";
        this.colHttpError.Visible = true;
        this.colHttpError.VisibleIndex = 5;
        this.colHttpError.Width = 146;
        // 
        // repositoryItemMemoEdit1
        // 
        this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
        // 
        // layoutItemPosts
        // 
        this.layoutItemPosts.Control = this.grdcPosts;
        this.layoutItemPosts.Location = new System.Drawing.Point(0, 17);
        this.layoutItemPosts.Name = "layoutItemPosts";
        this.layoutItemPosts.Size = new System.Drawing.Size(620, 333);
        this.layoutItemPosts.TextVisible = false;
        // 
        // btnViewOriginal
        // 
        this.btnViewOriginal.Location = new System.Drawing.Point(12, 362);
        this.btnViewOriginal.Name = "btnViewOriginal";
        this.btnViewOriginal.Size = new System.Drawing.Size(120, 22);
        this.btnViewOriginal.StyleController = this.layoutControl1;
        this.btnViewOriginal.TabIndex = 2;
        this.btnViewOriginal.Text = Properties.Resources.ViewOriginalPost;
        // 
        // layoutItemViewOriginal
        // 
        this.layoutItemViewOriginal.Control = this.btnViewOriginal;
        this.layoutItemViewOriginal.Location = new System.Drawing.Point(0, 350);
        this.layoutItemViewOriginal.Name = "layoutItemViewOriginal";
        this.layoutItemViewOriginal.Size = new System.Drawing.Size(124, 30);
        this.layoutItemViewOriginal.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        this.emptySpaceItem1.Location = new System.Drawing.Point(124, 350);
        this.emptySpaceItem1.Name = "emptySpaceItem1";
        this.emptySpaceItem1.Size = new System.Drawing.Size(372, 30);
        // 
        // btnOpenProject
        // 
        this.btnOpenProject.ImageOptions.Image = Misazo.MeldeVan.Images.Properties.Resources.hyperlink_16x16;
        this.btnOpenProject.Location = new System.Drawing.Point(508, 362);
        this.btnOpenProject.Name = "btnOpenProject";
        this.btnOpenProject.Size = new System.Drawing.Size(120, 22);
        this.btnOpenProject.StyleController = this.layoutControl1;
        this.btnOpenProject.TabIndex = 3;
        this.btnOpenProject.Text = Properties.Resources.OpenProject;
        // 
        // layoutItemOpenProject
        // 
        this.layoutItemOpenProject.Control = this.btnOpenProject;
        this.layoutItemOpenProject.Location = new System.Drawing.Point(496, 350);
        this.layoutItemOpenProject.Name = "layoutItemOpenProject";
        this.layoutItemOpenProject.Size = new System.Drawing.Size(124, 30);
        this.layoutItemOpenProject.TextVisible = false;
        // 
        // SyncChangesView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.layoutControl1);
        this.Name = "SyncChangesView";
        this.Size = new System.Drawing.Size(640, 400);
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutItemMasterProjectWarning)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdcPosts)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcPosts)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvPosts)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutItemPosts)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutItemViewOriginal)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutItemOpenProject)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.LabelControl lblMasterProjectWarning;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemMasterProjectWarning;
    private DevExpress.XtraGrid.GridControl grdcPosts;
    private System.Windows.Forms.BindingSource bindSrcPosts;
    private Misazo.MeldeVan.Controls.GridView grdvPosts;
    private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
    private DevExpress.XtraGrid.Columns.GridColumn colConnected;
    private DevExpress.XtraGrid.Columns.GridColumn colChanged;
    private DevExpress.XtraGrid.Columns.GridColumn colUploadDate;
    private DevExpress.XtraGrid.Columns.GridColumn colValidationErrors;
    private DevExpress.XtraGrid.Columns.GridColumn colHttpError;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemPosts;
    private DevExpress.XtraEditors.SimpleButton btnViewOriginal;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemViewOriginal;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.SimpleButton btnOpenProject;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemOpenProject;
}
