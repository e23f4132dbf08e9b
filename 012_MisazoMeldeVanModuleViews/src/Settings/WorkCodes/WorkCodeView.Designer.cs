namespace Misazo.MeldeVan.Module.Views.Settings.WorkCodes;

partial class WorkCodeView
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bindSrcWorkCodeStandard;
    private DevExpress.XtraGrid.GridControl grdcWorkCodeStandard;
    private DevExpress.XtraEditors.SimpleButton btnApply;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colType;
    private DevExpress.XtraGrid.Columns.GridColumn colRevision;
    private DevExpress.XtraGrid.Columns.GridColumn colSelected;
    private DevExpress.XtraGrid.GridControl grdcUser;
    private System.Windows.Forms.BindingSource bindSrcUser;
    private DevExpress.XtraGrid.Columns.GridColumn colUsername;
    private DevExpress.XtraGrid.Columns.GridColumn colIsWorkCodePermitted;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.GroupControl groupLicence;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraGrid.Columns.GridColumn colFullName;
    private Misazo.MeldeVan.Controls.GridView grdvWorkCodeStandard;
    private Misazo.MeldeVan.Controls.GridView grdvUser;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl4;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(WorkCodeView));
        splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        groupControl1 = new DevExpress.XtraEditors.GroupControl();
        grdcWorkCodeStandard = new DevExpress.XtraGrid.GridControl();
        bindSrcWorkCodeStandard = new System.Windows.Forms.BindingSource(components);
        grdvWorkCodeStandard = new Misazo.MeldeVan.Controls.GridView();
        colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        colName = new DevExpress.XtraGrid.Columns.GridColumn();
        colType = new DevExpress.XtraGrid.Columns.GridColumn();
        colRevision = new DevExpress.XtraGrid.Columns.GridColumn();
        btnApply = new DevExpress.XtraEditors.SimpleButton();
        groupLicence = new DevExpress.XtraEditors.GroupControl();
        grdcUser = new DevExpress.XtraGrid.GridControl();
        bindSrcUser = new System.Windows.Forms.BindingSource(components);
        grdvUser = new Misazo.MeldeVan.Controls.GridView();
        colIsWorkCodePermitted = new DevExpress.XtraGrid.Columns.GridColumn();
        colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
        colUsername = new DevExpress.XtraGrid.Columns.GridColumn();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        labelControl2 = new DevExpress.XtraEditors.LabelControl();
        labelControl3 = new DevExpress.XtraEditors.LabelControl();
        hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
        labelControl4 = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
        groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdcWorkCodeStandard).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcWorkCodeStandard).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvWorkCodeStandard).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupLicence).BeginInit();
        groupLicence.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdcUser).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcUser).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvUser).BeginInit();
        SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Horizontal = false;
        splitContainerControl1.Name = "splitContainerControl1";
        splitContainerControl1.Panel1.Controls.Add(groupControl1);
        splitContainerControl1.Panel2.Controls.Add(groupLicence);
        splitContainerControl1.SplitterPosition = 248;
        // 
        // groupControl1
        // 
        groupControl1.Controls.Add(grdcWorkCodeStandard);
        groupControl1.Controls.Add(btnApply);
        resources.ApplyResources(groupControl1, "groupControl1");
        groupControl1.Name = "groupControl1";
        // 
        // grdcWorkCodeStandard
        // 
        resources.ApplyResources(grdcWorkCodeStandard, "grdcWorkCodeStandard");
        grdcWorkCodeStandard.DataSource = bindSrcWorkCodeStandard;
        grdcWorkCodeStandard.MainView = grdvWorkCodeStandard;
        grdcWorkCodeStandard.Name = "grdcWorkCodeStandard";
        grdcWorkCodeStandard.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit1 });
        grdcWorkCodeStandard.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvWorkCodeStandard });
        // 
        // bindSrcWorkCodeStandard
        // 
        bindSrcWorkCodeStandard.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Standard);
        // 
        // grdvWorkCodeStandard
        // 
        grdvWorkCodeStandard.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSelected, colName, colType, colRevision });
        grdvWorkCodeStandard.GridControl = grdcWorkCodeStandard;
        grdvWorkCodeStandard.Name = "grdvWorkCodeStandard";
        grdvWorkCodeStandard.OptionsView.ShowDetailButtons = false;
        grdvWorkCodeStandard.OptionsView.ShowGroupPanel = false;
        // 
        // colSelected
        // 
        resources.ApplyResources(colSelected, "colSelected");
        colSelected.ColumnEdit = repositoryItemCheckEdit1;
        colSelected.FieldName = "Selected";
        colSelected.Name = "colSelected";
        // 
        // repositoryItemCheckEdit1
        // 
        resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        repositoryItemCheckEdit1.EditValueChanged += repositoryItemCheckEdit1_EditValueChanged;
        // 
        // colName
        // 
        colName.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        colName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.Name = "colName";
        colName.OptionsColumn.AllowEdit = false;
        colName.OptionsColumn.ReadOnly = true;
        // 
        // colType
        // 
        colType.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        colType.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colType, "colType");
        colType.FieldName = "Type";
        colType.Name = "colType";
        colType.OptionsColumn.AllowEdit = false;
        colType.OptionsColumn.ReadOnly = true;
        // 
        // colRevision
        // 
        colRevision.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        colRevision.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colRevision, "colRevision");
        colRevision.FieldName = "Revision";
        colRevision.Name = "colRevision";
        colRevision.OptionsColumn.AllowEdit = false;
        colRevision.OptionsColumn.ReadOnly = true;
        // 
        // btnApply
        // 
        resources.ApplyResources(btnApply, "btnApply");
        btnApply.Name = "btnApply";
        // 
        // groupLicence
        // 
        groupLicence.Controls.Add(grdcUser);
        resources.ApplyResources(groupLicence, "groupLicence");
        groupLicence.Name = "groupLicence";
        // 
        // grdcUser
        // 
        grdcUser.DataSource = bindSrcUser;
        resources.ApplyResources(grdcUser, "grdcUser");
        grdcUser.MainView = grdvUser;
        grdcUser.Name = "grdcUser";
        grdcUser.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvUser });
        // 
        // bindSrcUser
        // 
        bindSrcUser.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.User);
        // 
        // grdvUser
        // 
        grdvUser.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colIsWorkCodePermitted, colFullName, colUsername });
        grdvUser.GridControl = grdcUser;
        grdvUser.Name = "grdvUser";
        grdvUser.OptionsView.ShowDetailButtons = false;
        grdvUser.OptionsView.ShowGroupPanel = false;
        grdvUser.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colFullName, DevExpress.Data.ColumnSortOrder.Ascending) });
        grdvUser.ShowingEditor += grdvUser_ShowingEditor;
        grdvUser.CellValueChanging += grdvUser_CellValueChanging;
        // 
        // colIsWorkCodePermitted
        // 
        resources.ApplyResources(colIsWorkCodePermitted, "colIsWorkCodePermitted");
        colIsWorkCodePermitted.FieldName = "IsWorkCodePermitted";
        colIsWorkCodePermitted.Name = "colIsWorkCodePermitted";
        colIsWorkCodePermitted.OptionsColumn.FixedWidth = true;
        // 
        // colFullName
        // 
        resources.ApplyResources(colFullName, "colFullName");
        colFullName.FieldName = "FullName";
        colFullName.Name = "colFullName";
        colFullName.OptionsColumn.AllowEdit = false;
        colFullName.OptionsColumn.FixedWidth = true;
        colFullName.OptionsColumn.ReadOnly = true;
        // 
        // colUsername
        // 
        resources.ApplyResources(colUsername, "colUsername");
        colUsername.FieldName = "Username";
        colUsername.Name = "colUsername";
        colUsername.OptionsColumn.AllowEdit = false;
        colUsername.OptionsColumn.ReadOnly = true;
        // 
        // labelControl1
        // 
        labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
        labelControl1.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Name = "labelControl1";
        // 
        // labelControl2
        // 
        labelControl2.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl2.Appearance.Font");
        labelControl2.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl2, "labelControl2");
        labelControl2.Name = "labelControl2";
        // 
        // labelControl3
        // 
        labelControl3.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl3.Appearance.Font");
        labelControl3.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl3, "labelControl3");
        labelControl3.Name = "labelControl3";
        // 
        // hyperlinkLabelControl1
        // 
        hyperlinkLabelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("hyperlinkLabelControl1.Appearance.Font");
        hyperlinkLabelControl1.Appearance.Options.UseFont = true;
        resources.ApplyResources(hyperlinkLabelControl1, "hyperlinkLabelControl1");
        hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
        hyperlinkLabelControl1.Click += hyperlinkLabelControl1_Click;
        // 
        // labelControl4
        // 
        labelControl4.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl4.Appearance.Font");
        labelControl4.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl4, "labelControl4");
        labelControl4.Name = "labelControl4";
        // 
        // WorkCodeView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(labelControl4);
        Controls.Add(hyperlinkLabelControl1);
        Controls.Add(labelControl3);
        Controls.Add(labelControl2);
        Controls.Add(labelControl1);
        Controls.Add(splitContainerControl1);
        Name = "WorkCodeView";
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
        groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdcWorkCodeStandard).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcWorkCodeStandard).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvWorkCodeStandard).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupLicence).EndInit();
        groupLicence.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdcUser).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcUser).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvUser).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
