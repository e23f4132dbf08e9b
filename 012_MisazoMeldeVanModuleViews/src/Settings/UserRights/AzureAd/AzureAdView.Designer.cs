namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.AzureAd;

partial class AzureAdView
{
    private System.ComponentModel.IContainer? components = null;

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
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(AzureAdView));
        gcUsers = new DevExpress.XtraGrid.GridControl();
        bindSrcAzureUser = new System.Windows.Forms.BindingSource(components);
        gvUsers = new Misazo.MeldeVan.Controls.GridView();
        colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
        colUsername = new DevExpress.XtraGrid.Columns.GridColumn();
        colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)gcUsers).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAzureUser).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gvUsers).BeginInit();
        SuspendLayout();
        // 
        // gcUsers
        // 
        gcUsers.DataSource = bindSrcAzureUser;
        resources.ApplyResources(gcUsers, "gcUsers");
        gcUsers.MainView = gvUsers;
        gcUsers.Name = "gcUsers";
        gcUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvUsers });
        // 
        // bindSrcAzureUser
        // 
        bindSrcAzureUser.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.User);
        // 
        // gvUsers
        // 
        gvUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSelected, colUsername, colFullName });
        gvUsers.GridControl = gcUsers;
        gvUsers.Name = "gvUsers";
        gvUsers.OptionsView.ShowDetailButtons = false;
        gvUsers.OptionsView.ShowGroupPanel = false;
        gvUsers.CustomDrawCell += gvUsers_CustomDrawCell;
        gvUsers.ShowingEditor += gvUsers_ShowingEditor;
        // 
        // colSelected
        // 
        resources.ApplyResources(colSelected, "colSelected");
        colSelected.FieldName = "IsActive";
        colSelected.Name = "colSelected";
        colSelected.OptionsColumn.FixedWidth = true;
        // 
        // colUsername
        // 
        colUsername.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colUsername.AppearanceCell.BackColor")!;
        colUsername.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colUsername, "colUsername");
        colUsername.FieldName = "Username";
        colUsername.Name = "colUsername";
        colUsername.OptionsColumn.AllowEdit = false;
        colUsername.OptionsColumn.ReadOnly = true;
        // 
        // colFullName
        // 
        colFullName.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colFullName.AppearanceCell.BackColor")!;
        colFullName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colFullName, "colFullName");
        colFullName.FieldName = "FullName";
        colFullName.Name = "colFullName";
        colFullName.OptionsColumn.AllowEdit = false;
        colFullName.OptionsColumn.ReadOnly = true;
        // 
        // AzureAdView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(gcUsers);
        Name = "AzureAdView";
        ((System.ComponentModel.ISupportInitialize)gcUsers).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAzureUser).EndInit();
        ((System.ComponentModel.ISupportInitialize)gvUsers).EndInit();
        ResumeLayout(false);
    }

    private DevExpress.XtraGrid.GridControl gcUsers = null!;
    private System.Windows.Forms.BindingSource bindSrcAzureUser = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colSelected = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colUsername = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colFullName = null!;
    private Misazo.MeldeVan.Controls.GridView gvUsers = null!;
}
