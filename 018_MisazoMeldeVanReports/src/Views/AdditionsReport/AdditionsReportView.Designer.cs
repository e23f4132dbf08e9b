namespace Misazo.MeldeVan.Reports.Views.AdditionsReport
{
    partial class AdditionsReportView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(AdditionsReportView));
            this.chkSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            this.chkPrintSpec = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintPosts = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintPrices = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.listStatus = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateFrom = new DevExpress.XtraEditors.DateEdit();
            this.dateTo = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkPrintDocs = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintUserInfo = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomerProject = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomerAddition = new DevExpress.XtraEditors.CheckEdit();
            this.chkAddSpace = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintName = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintSpec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPrices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintDocs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintUserInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomerProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomerAddition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkSelectAll
            // 
            resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Properties.Caption = resources.GetString("chkSelectAll.Properties.Caption");
            // 
            // listBoxControl1
            // 
            resources.ApplyResources(this.listBoxControl1, "listBoxControl1");
            this.listBoxControl1.Name = "listBoxControl1";
            // 
            // chkPrintSpec
            // 
            resources.ApplyResources(this.chkPrintSpec, "chkPrintSpec");
            this.chkPrintSpec.Name = "chkPrintSpec";
            this.chkPrintSpec.Properties.Caption = resources.GetString("chkPrintSpec.Properties.Caption");
            // 
            // chkPrintPosts
            // 
            resources.ApplyResources(this.chkPrintPosts, "chkPrintPosts");
            this.chkPrintPosts.Name = "chkPrintPosts";
            this.chkPrintPosts.Properties.Caption = resources.GetString("chkPrintPosts.Properties.Caption");
            // 
            // chkPrintPrices
            // 
            resources.ApplyResources(this.chkPrintPrices, "chkPrintPrices");
            this.chkPrintPrices.Name = "chkPrintPrices";
            this.chkPrintPrices.Properties.Caption = resources.GetString("chkPrintPrices.Properties.Caption");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // listStatus
            // 
            this.listStatus.CheckOnClick = true;
            this.listStatus.DisplayMember = "Text";
            resources.ApplyResources(this.listStatus, "listStatus");
            this.listStatus.Name = "listStatus";
            this.listStatus.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listStatus.ValueMember = "Value";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // dateFrom
            // 
            resources.ApplyResources(this.dateFrom, "dateFrom");
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateFrom.Properties.Buttons"))))});
            this.dateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dateTo
            // 
            resources.ApplyResources(this.dateTo, "dateTo");
            this.dateTo.Name = "dateTo";
            this.dateTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateTo.Properties.Buttons"))))});
            this.dateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // chkPrintDocs
            // 
            resources.ApplyResources(this.chkPrintDocs, "chkPrintDocs");
            this.chkPrintDocs.Name = "chkPrintDocs";
            this.chkPrintDocs.Properties.Caption = resources.GetString("chkPrintDocs.Properties.Caption");
            // 
            // chkPrintUserInfo
            // 
            resources.ApplyResources(this.chkPrintUserInfo, "chkPrintUserInfo");
            this.chkPrintUserInfo.Name = "chkPrintUserInfo";
            this.chkPrintUserInfo.Properties.Caption = resources.GetString("chkPrintUserInfo.Properties.Caption");
            // 
            // chkCustomerProject
            // 
            resources.ApplyResources(this.chkCustomerProject, "chkCustomerProject");
            this.chkCustomerProject.Name = "chkCustomerProject";
            this.chkCustomerProject.Properties.Caption = resources.GetString("chkCustomerProject.Properties.Caption");
            // 
            // chkCustomerAddition
            // 
            resources.ApplyResources(this.chkCustomerAddition, "chkCustomerAddition");
            this.chkCustomerAddition.Name = "chkCustomerAddition";
            this.chkCustomerAddition.Properties.Caption = resources.GetString("chkCustomerAddition.Properties.Caption");
            // 
            // chkAddSpace
            // 
            resources.ApplyResources(this.chkAddSpace, "chkAddSpace");
            this.chkAddSpace.Name = "chkAddSpace";
            this.chkAddSpace.Properties.Caption = resources.GetString("chkAddSpace.Properties.Caption");
            // 
            // chkPrintName
            // 
            resources.ApplyResources(this.chkPrintName, "chkPrintName");
            this.chkPrintName.Name = "chkPrintName";
            this.chkPrintName.Properties.Caption = resources.GetString("chkPrintName.Properties.Caption");
            // 
            // AdditionsReportView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkPrintName);
            this.Controls.Add(this.chkAddSpace);
            this.Controls.Add(this.chkCustomerAddition);
            this.Controls.Add(this.chkCustomerProject);
            this.Controls.Add(this.chkPrintUserInfo);
            this.Controls.Add(this.chkPrintDocs);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dateTo);
            this.Controls.Add(this.dateFrom);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.listStatus);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.chkPrintPrices);
            this.Controls.Add(this.chkPrintPosts);
            this.Controls.Add(this.chkPrintSpec);
            this.Controls.Add(this.listBoxControl1);
            this.Controls.Add(this.chkSelectAll);
            this.Name = "AdditionsReportView";
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintSpec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPrices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintDocs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintUserInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomerProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomerAddition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.CheckEdit chkSelectAll;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.CheckEdit chkPrintSpec;
        private DevExpress.XtraEditors.CheckEdit chkPrintPosts;
        private DevExpress.XtraEditors.CheckEdit chkPrintPrices;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckedListBoxControl listStatus;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dateFrom;
        private DevExpress.XtraEditors.DateEdit dateTo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkPrintDocs;
        private DevExpress.XtraEditors.CheckEdit chkPrintUserInfo;
        private DevExpress.XtraEditors.CheckEdit chkCustomerProject;
        private DevExpress.XtraEditors.CheckEdit chkCustomerAddition;
        private DevExpress.XtraEditors.CheckEdit chkAddSpace;
        private DevExpress.XtraEditors.CheckEdit chkPrintName;
    }
}
