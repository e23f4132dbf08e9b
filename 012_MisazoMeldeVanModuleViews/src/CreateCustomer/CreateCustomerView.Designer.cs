namespace Misazo.MeldeVan.Module.Views.CreateCustomer;

partial class CreateCustomerView {
    System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(CreateCustomerView));
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        textEdit1 = new DevExpress.XtraEditors.TextEdit();
        bindSrcCustomer = new System.Windows.Forms.BindingSource(components);
        editPerson = new DevExpress.XtraEditors.LookUpEdit();
        bindSrcCustomerContactPerson = new System.Windows.Forms.BindingSource(components);
        editName = new DevExpress.XtraEditors.TextEdit();
        editAddress = new DevExpress.XtraEditors.TextEdit();
        editAddress2 = new DevExpress.XtraEditors.TextEdit();
        editAddress3 = new DevExpress.XtraEditors.TextEdit();
        editZip = new Misazo.MeldeVan.Controls.ZipEdit();
        editPlace = new DevExpress.XtraEditors.TextEdit();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editPerson.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerContactPerson).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editName.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editAddress.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editAddress2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editAddress3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editZip.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editPlace.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
        SuspendLayout();
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(textEdit1);
        layoutControl1.Controls.Add(editPerson);
        layoutControl1.Controls.Add(editName);
        layoutControl1.Controls.Add(editAddress);
        layoutControl1.Controls.Add(editAddress2);
        layoutControl1.Controls.Add(editAddress3);
        layoutControl1.Controls.Add(editZip);
        layoutControl1.Controls.Add(editPlace);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        // 
        // textEdit1
        // 
        textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "RegistryNumber", true));
        resources.ApplyResources(textEdit1, "textEdit1");
        textEdit1.Name = "textEdit1";
        textEdit1.StyleController = layoutControl1;
        // 
        // bindSrcCustomer
        // 
        bindSrcCustomer.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Customer);
        // 
        // editPerson
        // 
        resources.ApplyResources(editPerson, "editPerson");
        editPerson.Name = "editPerson";
        editPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editPerson.Properties.Buttons")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editPerson.Properties.Buttons1"))
        });
        editPerson.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                resources.GetString("editPerson.Properties.Columns"),
                resources.GetString("editPerson.Properties.Columns1"),
                (int)resources.GetObject("editPerson.Properties.Columns2"),
                (DevExpress.Utils.FormatType)resources.GetObject("editPerson.Properties.Columns3"),
                resources.GetString("editPerson.Properties.Columns4"),
                (bool)resources.GetObject("editPerson.Properties.Columns5"),
                (DevExpress.Utils.HorzAlignment)resources.GetObject("editPerson.Properties.Columns6"),
                (DevExpress.Data.ColumnSortOrder)resources.GetObject("editPerson.Properties.Columns7"),
                (DevExpress.Utils.DefaultBoolean)resources.GetObject("editPerson.Properties.Columns8"))
        });
        editPerson.Properties.DataSource = bindSrcCustomerContactPerson;
        editPerson.Properties.DisplayMember = "FullName";
        editPerson.Properties.ShowFooter = false;
        editPerson.Properties.ShowHeader = false;
        editPerson.Properties.ValueMember = "Id";
        editPerson.StyleController = layoutControl1;
        editPerson.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(editPerson_ButtonClick);
        // 
        // bindSrcCustomerContactPerson
        // 
        bindSrcCustomerContactPerson.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CustomerContactPerson);
        // 
        // editName
        // 
        editName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Name", true));
        resources.ApplyResources(editName, "editName");
        editName.Name = "editName";
        editName.StyleController = layoutControl1;
        editName.EditValueChanged += new System.EventHandler(editName_EditValueChanged);
        // 
        // editAddress
        // 
        editAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Address", true));
        resources.ApplyResources(editAddress, "editAddress");
        editAddress.Name = "editAddress";
        editAddress.StyleController = layoutControl1;
        // 
        // editAddress2
        // 
        editAddress2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Address2", true));
        resources.ApplyResources(editAddress2, "editAddress2");
        editAddress2.Name = "editAddress2";
        editAddress2.StyleController = layoutControl1;
        // 
        // editAddress3
        // 
        editAddress3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Address3", true));
        resources.ApplyResources(editAddress3, "editAddress3");
        editAddress3.Name = "editAddress3";
        editAddress3.StyleController = layoutControl1;
        // 
        // editZip
        // 
        editZip.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Zip", true));
        resources.ApplyResources(editZip, "editZip");
        editZip.Name = "editZip";
        editZip.Properties.Mask.EditMask = resources.GetString("editZip.Properties.Mask.EditMask");
        editZip.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("editZip.Properties.Mask.MaskType");
        editZip.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("editZip.Properties.Mask.ShowPlaceHolders");
        editZip.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("editZip.Properties.Mask.UseMaskAsDisplayFormat");
        editZip.StyleController = layoutControl1;
        // 
        // editPlace
        // 
        editPlace.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Place", true));
        resources.ApplyResources(editPlace, "editPlace");
        editPlace.Name = "editPlace";
        editPlace.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem2,
            layoutControlItem3,
            layoutControlItem4,
            layoutControlItem5,
            layoutControlItem8,
            layoutControlItem7,
            layoutControlItem6
        });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new System.Drawing.Size(345, 220);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = editName;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem1.Size = new System.Drawing.Size(325, 26);
        resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
        layoutControlItem1.TextSize = new System.Drawing.Size(48, 13);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = editAddress;
        layoutControlItem2.Location = new System.Drawing.Point(0, 26);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem2.Size = new System.Drawing.Size(325, 26);
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.TextSize = new System.Drawing.Size(48, 13);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = editAddress2;
        layoutControlItem3.Location = new System.Drawing.Point(0, 52);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem3.Size = new System.Drawing.Size(325, 26);
        resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
        layoutControlItem3.TextSize = new System.Drawing.Size(48, 13);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = editAddress3;
        layoutControlItem4.Location = new System.Drawing.Point(0, 78);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem4.Size = new System.Drawing.Size(325, 26);
        resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
        layoutControlItem4.TextSize = new System.Drawing.Size(48, 13);
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = editZip;
        layoutControlItem5.Location = new System.Drawing.Point(0, 104);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem5.Size = new System.Drawing.Size(129, 26);
        resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
        layoutControlItem5.TextSize = new System.Drawing.Size(48, 13);
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.Control = editPerson;
        layoutControlItem8.Location = new System.Drawing.Point(0, 156);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem8.Size = new System.Drawing.Size(325, 44);
        resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
        layoutControlItem8.TextSize = new System.Drawing.Size(48, 13);
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = editPlace;
        layoutControlItem7.Location = new System.Drawing.Point(129, 104);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem7.Size = new System.Drawing.Size(196, 26);
        layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem7.TextVisible = false;
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = textEdit1;
        layoutControlItem6.Location = new System.Drawing.Point(0, 130);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem6.Size = new System.Drawing.Size(325, 26);
        resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
        layoutControlItem6.TextSize = new System.Drawing.Size(48, 13);
        // 
        // CreateCustomerView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "CreateCustomerView";
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)editPerson.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerContactPerson).EndInit();
        ((System.ComponentModel.ISupportInitialize)editName.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editAddress.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editAddress2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editAddress3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editZip.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editPlace.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
        ResumeLayout(false);
    }

    DevExpress.XtraLayout.LayoutControl layoutControl1;
    DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    DevExpress.XtraEditors.TextEdit editName;
    DevExpress.XtraEditors.TextEdit editAddress;
    DevExpress.XtraEditors.TextEdit editAddress2;
    DevExpress.XtraEditors.TextEdit editAddress3;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    Misazo.MeldeVan.Controls.ZipEdit editZip;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    DevExpress.XtraEditors.TextEdit editPlace;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    DevExpress.XtraEditors.LookUpEdit editPerson;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    System.Windows.Forms.BindingSource bindSrcCustomer;
    System.Windows.Forms.BindingSource bindSrcCustomerContactPerson;
    DevExpress.XtraEditors.TextEdit textEdit1;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
}
