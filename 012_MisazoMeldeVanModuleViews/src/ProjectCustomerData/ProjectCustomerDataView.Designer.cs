namespace Misazo.MeldeVan.Module.Views.ProjectCustomerData;

partial class ProjectCustomerDataView
{
    System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        lookUpCustomer = new DevExpress.XtraEditors.LookUpEdit();
        bindSrcCustomer = new Misazo.MeldeVan.Controls.BindingSourceEx(components);
        lookUpPerson = new DevExpress.XtraEditors.LookUpEdit();
        bindSrcPerson = new Misazo.MeldeVan.Controls.BindingSourceEx(components);
        txtOrgNr = new DevExpress.XtraEditors.TextEdit();
        bindSrcCustomerDetails = new System.Windows.Forms.BindingSource(components);
        memoInvoiceAddress = new DevExpress.XtraEditors.MemoEdit();
        lookUpInvoiceCheckCustomer = new DevExpress.XtraEditors.LookUpEdit();
        bindSrcInvoiceCheckCustomer = new Misazo.MeldeVan.Controls.BindingSourceEx(components);
        lookUpInvoiceCheckPerson = new DevExpress.XtraEditors.LookUpEdit();
        bindSrcInvoiceCheckPerson = new Misazo.MeldeVan.Controls.BindingSourceEx(components);
        memoInvoiceCheckAddress = new DevExpress.XtraEditors.MemoEdit();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        groupCustomer = new DevExpress.XtraLayout.LayoutControlGroup();
        itemCustomer = new DevExpress.XtraLayout.LayoutControlItem();
        itemPerson = new DevExpress.XtraLayout.LayoutControlItem();
        itemOrgNr = new DevExpress.XtraLayout.LayoutControlItem();
        itemInvoiceAddress = new DevExpress.XtraLayout.LayoutControlItem();
        groupInvoiceCheck = new DevExpress.XtraLayout.LayoutControlGroup();
        itemInvoiceCheckCustomer = new DevExpress.XtraLayout.LayoutControlItem();
        itemInvoiceCheckPerson = new DevExpress.XtraLayout.LayoutControlItem();
        itemInvoiceCheckAddress = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)lookUpCustomer.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lookUpPerson.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcPerson).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtOrgNr.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerDetails).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoInvoiceAddress.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lookUpInvoiceCheckCustomer.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcInvoiceCheckCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lookUpInvoiceCheckPerson.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcInvoiceCheckPerson).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoInvoiceCheckAddress.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemPerson).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemOrgNr).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemInvoiceAddress).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupInvoiceCheck).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemInvoiceCheckCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemInvoiceCheckPerson).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemInvoiceCheckAddress).BeginInit();
        SuspendLayout();
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(lookUpCustomer);
        layoutControl1.Controls.Add(lookUpPerson);
        layoutControl1.Controls.Add(txtOrgNr);
        layoutControl1.Controls.Add(memoInvoiceAddress);
        layoutControl1.Controls.Add(lookUpInvoiceCheckCustomer);
        layoutControl1.Controls.Add(lookUpInvoiceCheckPerson);
        layoutControl1.Controls.Add(memoInvoiceCheckAddress);
        layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        layoutControl1.Location = new System.Drawing.Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        layoutControl1.Size = new System.Drawing.Size(500, 420);
        layoutControl1.TabIndex = 0;
        // 
        // lookUpCustomer
        // 
        lookUpCustomer.Name = "lookUpCustomer";
        lookUpCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
        });
        lookUpCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", Misazo.MeldeVan.Module.Properties.Resources.Name)
        });
        lookUpCustomer.Properties.DataSource = bindSrcCustomer;
        lookUpCustomer.Properties.DisplayMember = "Name";
        lookUpCustomer.Properties.ShowFooter = false;
        lookUpCustomer.Properties.ShowHeader = false;
        lookUpCustomer.Properties.ValueMember = "Id";
        lookUpCustomer.StyleController = layoutControl1;
        lookUpCustomer.TabIndex = 0;
        // 
        // bindSrcCustomer
        // 
        bindSrcCustomer.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Customer);
        // 
        // lookUpPerson
        // 
        lookUpPerson.Name = "lookUpPerson";
        lookUpPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
        });
        lookUpPerson.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", Misazo.MeldeVan.Module.Properties.Resources.Name)
        });
        lookUpPerson.Properties.DataSource = bindSrcPerson;
        lookUpPerson.Properties.DisplayMember = "FullName";
        lookUpPerson.Properties.ShowFooter = false;
        lookUpPerson.Properties.ShowHeader = false;
        lookUpPerson.Properties.ValueMember = "Id";
        lookUpPerson.StyleController = layoutControl1;
        lookUpPerson.TabIndex = 1;
        // 
        // bindSrcPerson
        // 
        bindSrcPerson.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CustomerContactPerson);
        // 
        // txtOrgNr
        // 
        txtOrgNr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomerDetails, "RegistryNumber", true));
        txtOrgNr.Name = "txtOrgNr";
        txtOrgNr.StyleController = layoutControl1;
        txtOrgNr.TabIndex = 2;
        // 
        // bindSrcCustomerDetails
        // 
        bindSrcCustomerDetails.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Customer);
        // 
        // memoInvoiceAddress
        // 
        memoInvoiceAddress.Name = "memoInvoiceAddress";
        memoInvoiceAddress.StyleController = layoutControl1;
        memoInvoiceAddress.TabIndex = 3;
        // 
        // lookUpInvoiceCheckCustomer
        // 
        lookUpInvoiceCheckCustomer.Name = "lookUpInvoiceCheckCustomer";
        lookUpInvoiceCheckCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
        });
        lookUpInvoiceCheckCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", Misazo.MeldeVan.Module.Properties.Resources.Name)
        });
        lookUpInvoiceCheckCustomer.Properties.DataSource = bindSrcInvoiceCheckCustomer;
        lookUpInvoiceCheckCustomer.Properties.DisplayMember = "Name";
        lookUpInvoiceCheckCustomer.Properties.ShowFooter = false;
        lookUpInvoiceCheckCustomer.Properties.ShowHeader = false;
        lookUpInvoiceCheckCustomer.Properties.ValueMember = "Id";
        lookUpInvoiceCheckCustomer.StyleController = layoutControl1;
        lookUpInvoiceCheckCustomer.TabIndex = 4;
        // 
        // bindSrcInvoiceCheckCustomer
        // 
        bindSrcInvoiceCheckCustomer.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Customer);
        // 
        // lookUpInvoiceCheckPerson
        // 
        lookUpInvoiceCheckPerson.Name = "lookUpInvoiceCheckPerson";
        lookUpInvoiceCheckPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
        });
        lookUpInvoiceCheckPerson.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", Misazo.MeldeVan.Module.Properties.Resources.Name)
        });
        lookUpInvoiceCheckPerson.Properties.DataSource = bindSrcInvoiceCheckPerson;
        lookUpInvoiceCheckPerson.Properties.DisplayMember = "FullName";
        lookUpInvoiceCheckPerson.Properties.ShowFooter = false;
        lookUpInvoiceCheckPerson.Properties.ShowHeader = false;
        lookUpInvoiceCheckPerson.Properties.ValueMember = "Id";
        lookUpInvoiceCheckPerson.StyleController = layoutControl1;
        lookUpInvoiceCheckPerson.TabIndex = 5;
        // 
        // bindSrcInvoiceCheckPerson
        // 
        bindSrcInvoiceCheckPerson.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CustomerContactPerson);
        // 
        // memoInvoiceCheckAddress
        // 
        memoInvoiceCheckAddress.Name = "memoInvoiceCheckAddress";
        memoInvoiceCheckAddress.StyleController = layoutControl1;
        memoInvoiceCheckAddress.TabIndex = 6;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            groupCustomer,
            groupInvoiceCheck
        });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new System.Drawing.Size(500, 420);
        layoutControlGroup1.TextVisible = false;
        // 
        // groupCustomer
        // 
        groupCustomer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            itemCustomer,
            itemPerson,
            itemOrgNr,
            itemInvoiceAddress
        });
        groupCustomer.Location = new System.Drawing.Point(0, 0);
        groupCustomer.Name = "groupCustomer";
        groupCustomer.Size = new System.Drawing.Size(480, 210);
        groupCustomer.Text = Misazo.MeldeVan.Module.Properties.Resources.Customer;
        // 
        // itemCustomer
        // 
        itemCustomer.Control = lookUpCustomer;
        itemCustomer.Location = new System.Drawing.Point(0, 0);
        itemCustomer.Name = "itemCustomer";
        itemCustomer.Size = new System.Drawing.Size(456, 26);
        itemCustomer.Text = Misazo.MeldeVan.Module.Properties.Resources.Customer;
        itemCustomer.TextSize = new System.Drawing.Size(90, 13);
        // 
        // itemPerson
        // 
        itemPerson.Control = lookUpPerson;
        itemPerson.Location = new System.Drawing.Point(0, 26);
        itemPerson.Name = "itemPerson";
        itemPerson.Size = new System.Drawing.Size(456, 26);
        itemPerson.Text = Misazo.MeldeVan.Module.Properties.Resources.ContactPerson;
        itemPerson.TextSize = new System.Drawing.Size(90, 13);
        // 
        // itemOrgNr
        // 
        itemOrgNr.Control = txtOrgNr;
        itemOrgNr.Location = new System.Drawing.Point(0, 52);
        itemOrgNr.Name = "itemOrgNr";
        itemOrgNr.Size = new System.Drawing.Size(456, 26);
        itemOrgNr.Text = Misazo.MeldeVan.Module.Properties.Resources.OrgNo;
        itemOrgNr.TextSize = new System.Drawing.Size(90, 13);
        // 
        // itemInvoiceAddress
        // 
        itemInvoiceAddress.Control = memoInvoiceAddress;
        itemInvoiceAddress.Location = new System.Drawing.Point(0, 78);
        itemInvoiceAddress.Name = "itemInvoiceAddress";
        itemInvoiceAddress.Size = new System.Drawing.Size(456, 84);
        itemInvoiceAddress.Text = Misazo.MeldeVan.Module.Properties.Resources.InvoiceAddress;
        itemInvoiceAddress.TextLocation = DevExpress.Utils.Locations.Top;
        itemInvoiceAddress.TextSize = new System.Drawing.Size(90, 13);
        // 
        // groupInvoiceCheck
        // 
        groupInvoiceCheck.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            itemInvoiceCheckCustomer,
            itemInvoiceCheckPerson,
            itemInvoiceCheckAddress
        });
        groupInvoiceCheck.Location = new System.Drawing.Point(0, 210);
        groupInvoiceCheck.Name = "groupInvoiceCheck";
        groupInvoiceCheck.Size = new System.Drawing.Size(480, 190);
        groupInvoiceCheck.Text = Misazo.MeldeVan.Module.Properties.Resources.InvoiceCheck;
        // 
        // itemInvoiceCheckCustomer
        // 
        itemInvoiceCheckCustomer.Control = lookUpInvoiceCheckCustomer;
        itemInvoiceCheckCustomer.Location = new System.Drawing.Point(0, 0);
        itemInvoiceCheckCustomer.Name = "itemInvoiceCheckCustomer";
        itemInvoiceCheckCustomer.Size = new System.Drawing.Size(456, 26);
        itemInvoiceCheckCustomer.Text = Misazo.MeldeVan.Module.Properties.Resources.Customer;
        itemInvoiceCheckCustomer.TextSize = new System.Drawing.Size(90, 13);
        // 
        // itemInvoiceCheckPerson
        // 
        itemInvoiceCheckPerson.Control = lookUpInvoiceCheckPerson;
        itemInvoiceCheckPerson.Location = new System.Drawing.Point(0, 26);
        itemInvoiceCheckPerson.Name = "itemInvoiceCheckPerson";
        itemInvoiceCheckPerson.Size = new System.Drawing.Size(456, 26);
        itemInvoiceCheckPerson.Text = Misazo.MeldeVan.Module.Properties.Resources.ContactPerson;
        itemInvoiceCheckPerson.TextSize = new System.Drawing.Size(90, 13);
        // 
        // itemInvoiceCheckAddress
        // 
        itemInvoiceCheckAddress.Control = memoInvoiceCheckAddress;
        itemInvoiceCheckAddress.Location = new System.Drawing.Point(0, 52);
        itemInvoiceCheckAddress.Name = "itemInvoiceCheckAddress";
        itemInvoiceCheckAddress.Size = new System.Drawing.Size(456, 84);
        itemInvoiceCheckAddress.Text = Misazo.MeldeVan.Module.Properties.Resources.InvoiceAddress;
        itemInvoiceCheckAddress.TextLocation = DevExpress.Utils.Locations.Top;
        itemInvoiceCheckAddress.TextSize = new System.Drawing.Size(90, 13);
        // 
        // ProjectCustomerDataView
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "ProjectCustomerDataView";
        Size = new System.Drawing.Size(500, 420);
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)lookUpCustomer.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)lookUpPerson.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcPerson).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtOrgNr.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerDetails).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoInvoiceAddress.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)lookUpInvoiceCheckCustomer.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcInvoiceCheckCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)lookUpInvoiceCheckPerson.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcInvoiceCheckPerson).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoInvoiceCheckAddress.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemPerson).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemOrgNr).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemInvoiceAddress).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupInvoiceCheck).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemInvoiceCheckCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemInvoiceCheckPerson).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemInvoiceCheckAddress).EndInit();
        ResumeLayout(false);
    }

    DevExpress.XtraLayout.LayoutControl layoutControl1;
    DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    DevExpress.XtraLayout.LayoutControlGroup groupCustomer;
    DevExpress.XtraLayout.LayoutControlGroup groupInvoiceCheck;
    DevExpress.XtraEditors.LookUpEdit lookUpCustomer;
    DevExpress.XtraEditors.LookUpEdit lookUpPerson;
    DevExpress.XtraEditors.TextEdit txtOrgNr;
    DevExpress.XtraEditors.MemoEdit memoInvoiceAddress;
    DevExpress.XtraEditors.LookUpEdit lookUpInvoiceCheckCustomer;
    DevExpress.XtraEditors.LookUpEdit lookUpInvoiceCheckPerson;
    DevExpress.XtraEditors.MemoEdit memoInvoiceCheckAddress;
    DevExpress.XtraLayout.LayoutControlItem itemCustomer;
    DevExpress.XtraLayout.LayoutControlItem itemPerson;
    DevExpress.XtraLayout.LayoutControlItem itemOrgNr;
    DevExpress.XtraLayout.LayoutControlItem itemInvoiceAddress;
    DevExpress.XtraLayout.LayoutControlItem itemInvoiceCheckCustomer;
    DevExpress.XtraLayout.LayoutControlItem itemInvoiceCheckPerson;
    DevExpress.XtraLayout.LayoutControlItem itemInvoiceCheckAddress;
    Misazo.MeldeVan.Controls.BindingSourceEx bindSrcCustomer;
    Misazo.MeldeVan.Controls.BindingSourceEx bindSrcPerson;
    Misazo.MeldeVan.Controls.BindingSourceEx bindSrcInvoiceCheckCustomer;
    Misazo.MeldeVan.Controls.BindingSourceEx bindSrcInvoiceCheckPerson;
    System.Windows.Forms.BindingSource bindSrcCustomerDetails;
}
