using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

partial class RoleManagerView
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources =
            new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(RoleManagerView));
        gcRoles = new DevExpress.XtraGrid.GridControl();
        bindSrcRole = new System.Windows.Forms.BindingSource(components);
        gvRoles = new GridView();
        colNativeName = new DevExpress.XtraGrid.Columns.GridColumn();
        colApplyToAllUsers = new DevExpress.XtraGrid.Columns.GridColumn();
        colIsProjectRole = new DevExpress.XtraGrid.Columns.GridColumn();
        rightTree = new Forms.RightTree();
        splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        ((System.ComponentModel.ISupportInitialize)gcRoles).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcRole).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gvRoles).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        SuspendLayout();
        // 
        // gcRoles
        // 
        gcRoles.DataSource = bindSrcRole;
        resources.ApplyResources(gcRoles, "gcRoles");
        gcRoles.EmbeddedNavigator.Margin = (System.Windows.Forms.Padding)resources.GetObject("gcRoles.EmbeddedNavigator.Margin");
        gcRoles.MainView = gvRoles;
        gcRoles.Name = "gcRoles";
        gcRoles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvRoles });
        // 
        // bindSrcRole
        // 
        bindSrcRole.DataSource = typeof(Domain.Entities.Role);
        bindSrcRole.Filter = "";
        // 
        // gvRoles
        // 
        gvRoles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colNativeName, colApplyToAllUsers, colIsProjectRole });
        gvRoles.GridControl = gcRoles;
        gvRoles.Name = "gvRoles";
        gvRoles.OptionsDetail.EnableMasterViewMode = false;
        gvRoles.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        gvRoles.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        gvRoles.OptionsView.ShowGroupPanel = false;
        gvRoles.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colNativeName, DevExpress.Data.ColumnSortOrder.Ascending) });
        gvRoles.CustomDrawCell += gvRoles_CustomDrawCell;
        gvRoles.ShowingEditor += gvRoles_ShowingEditor;
        gvRoles.FocusedRowObjectChanged += gvRoles_FocusedRowObjectChanged;
        gvRoles.CustomRowFilter += gvRoles_CustomRowFilter;
        // 
        // colNativeName
        // 
        resources.ApplyResources(colNativeName, "colNativeName");
        colNativeName.FieldName = "NativeName";
        colNativeName.Name = "colNativeName";
        // 
        // colApplyToAllUsers
        // 
        resources.ApplyResources(colApplyToAllUsers, "colApplyToAllUsers");
        colApplyToAllUsers.FieldName = "ApplyToAllUsers";
        colApplyToAllUsers.Name = "colApplyToAllUsers";
        colApplyToAllUsers.OptionsColumn.FixedWidth = true;
        // 
        // colIsProjectRole
        // 
        resources.ApplyResources(colIsProjectRole, "colIsProjectRole");
        colIsProjectRole.FieldName = "IsProjectRole";
        colIsProjectRole.Name = "colIsProjectRole";
        // 
        // rightTree
        // 
        rightTree.CurrentRole = null;
        resources.ApplyResources(rightTree, "rightTree");
        rightTree.Name = "rightTree";
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        splitContainerControl1.Panel1.Controls.Add(gcRoles);
        resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        // 
        // splitContainerControl1.Panel2
        // 
        splitContainerControl1.Panel2.Controls.Add(rightTree);
        resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        splitContainerControl1.SplitterPosition = 300;
        // 
        // RoleManagerView
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(splitContainerControl1);
        Name = "RoleManagerView";
        ((System.ComponentModel.ISupportInitialize)gcRoles).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcRole).EndInit();
        ((System.ComponentModel.ISupportInitialize)gvRoles).EndInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.BindingSource bindSrcRole;
    private DevExpress.XtraGrid.GridControl gcRoles;

    private DevExpress.XtraGrid.Columns.GridColumn colNativeName;
    private DevExpress.XtraGrid.Columns.GridColumn colApplyToAllUsers;
    private Forms.RightTree rightTree;
    private Controls.GridView gvRoles;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraGrid.Columns.GridColumn colIsProjectRole;
}
