using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;

partial class ProjectUsersView
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        gcUsers = new DevExpress.XtraGrid.GridControl();
        bindSrcUser = new System.Windows.Forms.BindingSource(components);
        bindSrcRole = new System.Windows.Forms.BindingSource(components);
        gvUsers = new GridView();
        colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
        repositorySelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        colUsername = new DevExpress.XtraGrid.Columns.GridColumn();
        colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
        colRoles = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryRoles = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar1 = new DevExpress.XtraBars.Bar();
        barManageRoles = new DevExpress.XtraBars.BarButtonItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        ((System.ComponentModel.ISupportInitialize)gcUsers).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcUser).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcRole).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gvUsers).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositorySelected).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryRoles).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        SuspendLayout();
        // 
        // gcUsers
        // 
        gcUsers.DataSource = bindSrcUser;
        gcUsers.Dock = System.Windows.Forms.DockStyle.Fill;
        gcUsers.MainView = gvUsers;
        gcUsers.Name = "gcUsers";
        gcUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositorySelected, repositoryRoles });
        gcUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvUsers });
        // 
        // gvUsers
        // 
        gvUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSelected, colUsername, colFullName, colRoles });
        gvUsers.GridControl = gcUsers;
        gvUsers.Name = "gvUsers";
        gvUsers.OptionsDetail.EnableMasterViewMode = false;
        gvUsers.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
        gvUsers.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        gvUsers.OptionsView.ShowGroupPanel = false;
        gvUsers.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colUsername, DevExpress.Data.ColumnSortOrder.Ascending) });
        gvUsers.ShowingEditor += gvUsers_ShowingEditor;
        gvUsers.CustomUnboundColumnData += gvUsers_CustomUnboundColumnData;
        // 
        // colSelected
        // 
        colSelected.Caption = Properties.Resources.Select;
        colSelected.ColumnEdit = repositorySelected;
        colSelected.FieldName = "Selected";
        colSelected.Name = "colSelected";
        colSelected.OptionsColumn.FixedWidth = true;
        colSelected.Visible = true;
        colSelected.VisibleIndex = 0;
        colSelected.Width = 60;
        // 
        // repositorySelected
        // 
        repositorySelected.Name = "repositorySelected";
        // 
        // colUsername
        // 
        colUsername.Caption = Properties.Resources.User;
        colUsername.FieldName = "Username";
        colUsername.Name = "colUsername";
        colUsername.OptionsColumn.AllowEdit = false;
        colUsername.Visible = true;
        colUsername.VisibleIndex = 1;
        // 
        // colFullName
        // 
        colFullName.Caption = Properties.Resources.FullName;
        colFullName.FieldName = "FullName";
        colFullName.Name = "colFullName";
        colFullName.OptionsColumn.AllowEdit = false;
        colFullName.Visible = true;
        colFullName.VisibleIndex = 2;
        // 
        // colRoles
        // 
        colRoles.Caption = Properties.Resources.Roles;
        colRoles.ColumnEdit = repositoryRoles;
        colRoles.FieldName = "colRoles";
        colRoles.Name = "colRoles";
        colRoles.UnboundType = DevExpress.Data.UnboundColumnType.String;
        colRoles.Visible = true;
        colRoles.VisibleIndex = 3;
        // 
        // repositoryRoles
        // 
        repositoryRoles.DataSource = bindSrcRole;
        repositoryRoles.DisplayMember = "NativeName";
        repositoryRoles.Name = "repositoryRoles";
        repositoryRoles.SelectAllItemVisible = false;
        repositoryRoles.ShowButtons = false;
        repositoryRoles.ValueMember = "Id";
        repositoryRoles.GetItemEnabled += repositoryRoles_GetItemEnabled;
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barManageRoles });
        barManager1.MaxItemId = 1;
        // 
        // bar1
        // 
        bar1.BarName = "Tools";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barManageRoles) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        // 
        // barManageRoles
        // 
        barManageRoles.Caption = Properties.Resources.RoleManager;
        barManageRoles.Id = 0;
        barManageRoles.Name = "barManageRoles";
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        barDockControlTop.Manager = barManager1;
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        barDockControlBottom.Manager = barManager1;
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        barDockControlLeft.Manager = barManager1;
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        barDockControlRight.Manager = barManager1;
        // 
        // ProjectUsersView
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(gcUsers);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ProjectUsersView";
        Size = new System.Drawing.Size(600, 400);
        ((System.ComponentModel.ISupportInitialize)gcUsers).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcUser).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcRole).EndInit();
        ((System.ComponentModel.ISupportInitialize)gvUsers).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositorySelected).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryRoles).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private DevExpress.XtraGrid.GridControl gcUsers;
    private System.Windows.Forms.BindingSource bindSrcUser;
    private System.Windows.Forms.BindingSource bindSrcRole;
    private Controls.GridView gvUsers;
    private DevExpress.XtraGrid.Columns.GridColumn colSelected;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositorySelected;
    private DevExpress.XtraGrid.Columns.GridColumn colUsername;
    private DevExpress.XtraGrid.Columns.GridColumn colFullName;
    private DevExpress.XtraGrid.Columns.GridColumn colRoles;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryRoles;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem barManageRoles;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
}
