namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.PersonalInfo;

partial class PersonalInfoView
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bindSrcPerson;
    private DevExpress.XtraEditors.GroupControl groupPersons;
    private DevExpress.XtraEditors.PanelControl panelSearch;
    private DevExpress.XtraEditors.TextEdit txtSearch;
    private DevExpress.XtraEditors.SimpleButton btnSearch;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraGrid.GridControl grdcPerson;
    private Misazo.MeldeVan.Controls.GridView grdvPerson;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colRole;
    private DevExpress.XtraGrid.Columns.GridColumn colAddress;
    private DevExpress.XtraGrid.Columns.GridColumn colPhone;
    private DevExpress.XtraGrid.Columns.GridColumn colEmail;
    private DevExpress.XtraGrid.Columns.GridColumn colUsername;
    private DevExpress.XtraGrid.Columns.GridColumn colPosition;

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
        this.components = new System.ComponentModel.Container();
        this.bindSrcPerson = new System.Windows.Forms.BindingSource(this.components);
        this.groupPersons = new DevExpress.XtraEditors.GroupControl();
        this.panelSearch = new DevExpress.XtraEditors.PanelControl();
        this.txtSearch = new DevExpress.XtraEditors.TextEdit();
        this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
        this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
        this.grdcPerson = new DevExpress.XtraGrid.GridControl();
        this.grdvPerson = new Misazo.MeldeVan.Controls.GridView();
        this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRole = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUsername = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcPerson)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupPersons)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelSearch)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdcPerson)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvPerson)).BeginInit();
        this.groupPersons.SuspendLayout();
        this.panelSearch.SuspendLayout();
        this.SuspendLayout();
        // 
        // bindSrcPerson
        // 
        this.bindSrcPerson.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.Person);
        // 
        // groupPersons
        // 
        this.groupPersons.Controls.Add(this.grdcPerson);
        this.groupPersons.Controls.Add(this.panelSearch);
        this.groupPersons.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupPersons.Name = "groupPersons";
        this.groupPersons.Size = new System.Drawing.Size(700, 500);
        // 
        // panelSearch
        // 
        this.panelSearch.Controls.Add(this.txtSearch);
        this.panelSearch.Controls.Add(this.btnSearch);
        this.panelSearch.Controls.Add(this.btnDelete);
        this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelSearch.Name = "panelSearch";
        this.panelSearch.Size = new System.Drawing.Size(700, 36);
        // 
        // txtSearch
        // 
        this.txtSearch.Location = new System.Drawing.Point(8, 8);
        this.txtSearch.Name = "txtSearch";
        this.txtSearch.Size = new System.Drawing.Size(300, 20);
        // 
        // btnSearch
        // 
        this.btnSearch.Location = new System.Drawing.Point(316, 6);
        this.btnSearch.Name = "btnSearch";
        this.btnSearch.Size = new System.Drawing.Size(90, 24);
        this.btnSearch.Text = Properties.Resources.Search;
        // 
        // btnDelete
        // 
        this.btnDelete.Location = new System.Drawing.Point(414, 6);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(90, 24);
        // 
        // grdcPerson
        // 
        this.grdcPerson.DataSource = this.bindSrcPerson;
        this.grdcPerson.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdcPerson.MainView = this.grdvPerson;
        this.grdcPerson.Name = "grdcPerson";
        this.grdcPerson.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grdvPerson });
        // 
        // grdvPerson
        // 
        this.grdvPerson.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colName, this.colRole, this.colAddress, this.colPhone, this.colEmail, this.colUsername, this.colPosition });
        this.grdvPerson.GridControl = this.grdcPerson;
        this.grdvPerson.Name = "grdvPerson";
        this.grdvPerson.OptionsBehavior.Editable = false;
        this.grdvPerson.OptionsSelection.MultiSelect = true;
        this.grdvPerson.OptionsView.ShowGroupPanel = false;
        // 
        // colName
        // 
        this.colName.Caption = Properties.Resources.Name;
        this.colName.FieldName = "Name";
        this.colName.Name = "colName";
        this.colName.Visible = true;
        this.colName.VisibleIndex = 0;
        // 
        // colRole
        // 
        this.colRole.Caption = Properties.Resources.Role;
        this.colRole.FieldName = "Role";
        this.colRole.Name = "colRole";
        this.colRole.Visible = true;
        this.colRole.VisibleIndex = 1;
        // 
        // colAddress
        // 
        this.colAddress.Caption = Properties.Resources.Address;
        this.colAddress.FieldName = "Address";
        this.colAddress.Name = "colAddress";
        this.colAddress.Visible = true;
        this.colAddress.VisibleIndex = 2;
        // 
        // colPhone
        // 
        this.colPhone.Caption = Properties.Resources.Phone;
        this.colPhone.FieldName = "Phone";
        this.colPhone.Name = "colPhone";
        this.colPhone.Visible = true;
        this.colPhone.VisibleIndex = 3;
        // 
        // colEmail
        // 
        this.colEmail.Caption = Properties.Resources.EMail;
        this.colEmail.FieldName = "Email";
        this.colEmail.Name = "colEmail";
        this.colEmail.Visible = true;
        this.colEmail.VisibleIndex = 4;
        // 
        // colUsername
        // 
        this.colUsername.Caption = Properties.Resources.Username;
        this.colUsername.FieldName = "Username";
        this.colUsername.Name = "colUsername";
        this.colUsername.Visible = true;
        this.colUsername.VisibleIndex = 5;
        // 
        // colPosition
        // 
        this.colPosition.Caption = Properties.Resources.Position;
        this.colPosition.FieldName = "Position";
        this.colPosition.Name = "colPosition";
        this.colPosition.Visible = true;
        this.colPosition.VisibleIndex = 6;
        // 
        // PersonalInfoView
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.groupPersons);
        this.Name = "PersonalInfoView";
        this.Size = new System.Drawing.Size(700, 500);
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcPerson)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupPersons)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelSearch)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdcPerson)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvPerson)).EndInit();
        this.groupPersons.ResumeLayout(false);
        this.panelSearch.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
