namespace Misazo.MeldeVan.Reports.Views.BudgetReport
{
    partial class BudgetReportView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(BudgetReportView));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions3 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions4 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            this.bindSrcReportLayout = new System.Windows.Forms.BindingSource(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.richEditText = new Misazo.MeldeVan.Controls.RichEditControlEx();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bindSrcPostnrChapter = new System.Windows.Forms.BindingSource(this.components);
            this.chkPrintDate = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.chkLevel6 = new DevExpress.XtraEditors.CheckEdit();
            this.chkLevel5 = new DevExpress.XtraEditors.CheckEdit();
            this.chkLevel4 = new DevExpress.XtraEditors.CheckEdit();
            this.chkLevel3 = new DevExpress.XtraEditors.CheckEdit();
            this.chkLevel2 = new DevExpress.XtraEditors.CheckEdit();
            this.chkLevel1 = new DevExpress.XtraEditors.CheckEdit();
            this.chkCurrentSorting = new DevExpress.XtraEditors.CheckEdit();
            this.chkOnlyOptional = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintSelected = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.chkWithAccLetter = new DevExpress.XtraEditors.CheckEdit();
            this.chkOptionalTotal = new DevExpress.XtraEditors.CheckEdit();
            this.chkMva = new DevExpress.XtraEditors.CheckEdit();
            this.chkTotals = new DevExpress.XtraEditors.CheckEdit();
            this.chkSubquantities = new DevExpress.XtraEditors.CheckEdit();
            this.chkExtNotes = new DevExpress.XtraEditors.CheckEdit();
            this.chkAddSpace = new DevExpress.XtraEditors.CheckEdit();
            this.chkCompactDescription = new DevExpress.XtraEditors.CheckEdit();
            this.chkColPostPriceMva = new DevExpress.XtraEditors.CheckEdit();
            this.chkColPostPrice = new DevExpress.XtraEditors.CheckEdit();
            this.chkColUnitPrice = new DevExpress.XtraEditors.CheckEdit();
            this.chkColQuantity = new DevExpress.XtraEditors.CheckEdit();
            this.chkColUnit = new DevExpress.XtraEditors.CheckEdit();
            this.chkSmallProject = new DevExpress.XtraEditors.CheckEdit();
            this.chkWithIntNotes = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.groupProperties = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator4 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupOptions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupLevels = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemLevel1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLevel2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLevel3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLevel4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLevel5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLevel6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcReportLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcPostnrChapter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCurrentSorting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyOptional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintSelected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWithAccLetter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOptionalTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMva.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubquantities.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompactDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColPostPriceMva.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColPostPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColUnitPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSmallProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWithIntNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLevels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel6)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.DataSource = this.bindSrcReportLayout;
            this.listBoxControl1.DisplayMember = "Name";
            resources.ApplyResources(this.listBoxControl1, "listBoxControl1");
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.ValueMember = "Id";
            this.listBoxControl1.SelectedIndexChanged += new System.EventHandler(this.listBoxControl1_SelectedIndexChanged);
            // 
            // bindSrcReportLayout
            // 
            this.bindSrcReportLayout.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ReportLayout);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.richEditText);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // richEditText
            // 
            this.richEditText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            resources.ApplyResources(this.richEditText, "richEditText");
            this.richEditText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEditText.Modified = true;
            this.richEditText.Name = "richEditText";
            this.richEditText.Options.Export.Rtf.ExportTheme = false;
            this.richEditText.Title = null;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel1.ID = new System.Guid("fda0f2c2-3c29-46c4-b196-35714b77c004");
            resources.ApplyResources(this.dockPanel1, "dockPanel1");
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Options.ShowCloseButton = false;
            this.dockPanel1.OriginalSize = new System.Drawing.Size(300, 200);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.treeList1);
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // treeList1
            // 
            this.treeList1.ChildListFieldName = "Children";
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCode,
            this.colName});
            this.treeList1.DataSource = this.bindSrcPostnrChapter;
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.KeyFieldName = "";
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeList1.ParentFieldName = "";
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // chkPrintDate
            // 
            resources.ApplyResources(this.chkPrintDate, "chkPrintDate");
            this.chkPrintDate.Name = "chkPrintDate";
            this.chkPrintDate.Properties.Caption = resources.GetString("chkPrintDate.Properties.Caption");
            this.chkPrintDate.StyleController = this.layoutControl2;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.chkLevel6);
            this.layoutControl2.Controls.Add(this.chkLevel5);
            this.layoutControl2.Controls.Add(this.chkLevel4);
            this.layoutControl2.Controls.Add(this.chkLevel3);
            this.layoutControl2.Controls.Add(this.chkLevel2);
            this.layoutControl2.Controls.Add(this.chkLevel1);
            this.layoutControl2.Controls.Add(this.chkCurrentSorting);
            this.layoutControl2.Controls.Add(this.chkPrintDate);
            this.layoutControl2.Controls.Add(this.chkOnlyOptional);
            this.layoutControl2.Controls.Add(this.chkPrintSelected);
            this.layoutControl2.Controls.Add(this.textEdit2);
            this.layoutControl2.Controls.Add(this.textEdit1);
            this.layoutControl2.Controls.Add(this.chkWithAccLetter);
            this.layoutControl2.Controls.Add(this.chkOptionalTotal);
            this.layoutControl2.Controls.Add(this.chkMva);
            this.layoutControl2.Controls.Add(this.chkTotals);
            this.layoutControl2.Controls.Add(this.chkSubquantities);
            this.layoutControl2.Controls.Add(this.chkExtNotes);
            this.layoutControl2.Controls.Add(this.chkAddSpace);
            this.layoutControl2.Controls.Add(this.chkCompactDescription);
            this.layoutControl2.Controls.Add(this.chkColPostPriceMva);
            this.layoutControl2.Controls.Add(this.chkColPostPrice);
            this.layoutControl2.Controls.Add(this.chkColUnitPrice);
            this.layoutControl2.Controls.Add(this.chkColQuantity);
            this.layoutControl2.Controls.Add(this.chkColUnit);
            this.layoutControl2.Controls.Add(this.chkSmallProject);
            this.layoutControl2.Controls.Add(this.chkWithIntNotes);
            resources.ApplyResources(this.layoutControl2, "layoutControl2");
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1047, 358, 650, 400);
            this.layoutControl2.Root = this.layoutControlGroup1;
            // 
            // chkLevel6
            // 
            resources.ApplyResources(this.chkLevel6, "chkLevel6");
            this.chkLevel6.Name = "chkLevel6";
            this.chkLevel6.Properties.Caption = resources.GetString("chkLevel6.Properties.Caption");
            this.chkLevel6.StyleController = this.layoutControl2;
            this.chkLevel6.TabStop = false;
            // 
            // chkLevel5
            // 
            resources.ApplyResources(this.chkLevel5, "chkLevel5");
            this.chkLevel5.Name = "chkLevel5";
            this.chkLevel5.Properties.Caption = resources.GetString("chkLevel5.Properties.Caption");
            this.chkLevel5.StyleController = this.layoutControl2;
            this.chkLevel5.TabStop = false;
            // 
            // chkLevel4
            // 
            resources.ApplyResources(this.chkLevel4, "chkLevel4");
            this.chkLevel4.Name = "chkLevel4";
            this.chkLevel4.Properties.Caption = resources.GetString("chkLevel4.Properties.Caption");
            this.chkLevel4.StyleController = this.layoutControl2;
            this.chkLevel4.TabStop = false;
            // 
            // chkLevel3
            // 
            resources.ApplyResources(this.chkLevel3, "chkLevel3");
            this.chkLevel3.Name = "chkLevel3";
            this.chkLevel3.Properties.Caption = resources.GetString("chkLevel3.Properties.Caption");
            this.chkLevel3.StyleController = this.layoutControl2;
            this.chkLevel3.TabStop = false;
            // 
            // chkLevel2
            // 
            resources.ApplyResources(this.chkLevel2, "chkLevel2");
            this.chkLevel2.Name = "chkLevel2";
            this.chkLevel2.Properties.Caption = resources.GetString("chkLevel2.Properties.Caption");
            this.chkLevel2.StyleController = this.layoutControl2;
            this.chkLevel2.TabStop = false;
            // 
            // chkLevel1
            // 
            resources.ApplyResources(this.chkLevel1, "chkLevel1");
            this.chkLevel1.Name = "chkLevel1";
            this.chkLevel1.Properties.Caption = resources.GetString("chkLevel1.Properties.Caption");
            this.chkLevel1.StyleController = this.layoutControl2;
            this.chkLevel1.TabStop = false;
            // 
            // chkCurrentSorting
            // 
            resources.ApplyResources(this.chkCurrentSorting, "chkCurrentSorting");
            this.chkCurrentSorting.Name = "chkCurrentSorting";
            this.chkCurrentSorting.Properties.Caption = resources.GetString("chkCurrentSorting.Properties.Caption");
            this.chkCurrentSorting.StyleController = this.layoutControl2;
            // 
            // chkOnlyOptional
            // 
            resources.ApplyResources(this.chkOnlyOptional, "chkOnlyOptional");
            this.chkOnlyOptional.Name = "chkOnlyOptional";
            this.chkOnlyOptional.Properties.Caption = resources.GetString("chkOnlyOptional.Properties.Caption");
            this.chkOnlyOptional.StyleController = this.layoutControl2;
            // 
            // chkPrintSelected
            // 
            resources.ApplyResources(this.chkPrintSelected, "chkPrintSelected");
            this.chkPrintSelected.Name = "chkPrintSelected";
            this.chkPrintSelected.Properties.Caption = resources.GetString("chkPrintSelected.Properties.Caption");
            this.chkPrintSelected.StyleController = this.layoutControl2;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "Title", true));
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.StyleController = this.layoutControl2;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "Name", true));
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.StyleController = this.layoutControl2;
            // 
            // chkWithAccLetter
            // 
            resources.ApplyResources(this.chkWithAccLetter, "chkWithAccLetter");
            this.chkWithAccLetter.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "AccompanyLetter", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkWithAccLetter.Name = "chkWithAccLetter";
            this.chkWithAccLetter.Properties.Caption = resources.GetString("chkWithAccLetter.Properties.Caption");
            this.chkWithAccLetter.StyleController = this.layoutControl2;
            // 
            // chkOptionalTotal
            // 
            resources.ApplyResources(this.chkOptionalTotal, "chkOptionalTotal");
            this.chkOptionalTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "OptionalTotals", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkOptionalTotal.Name = "chkOptionalTotal";
            this.chkOptionalTotal.Properties.Caption = resources.GetString("chkOptionalTotal.Properties.Caption");
            this.chkOptionalTotal.StyleController = this.layoutControl2;
            // 
            // chkMva
            // 
            this.chkMva.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "Mva", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkMva, "chkMva");
            this.chkMva.Name = "chkMva";
            this.chkMva.Properties.Caption = resources.GetString("chkMva.Properties.Caption");
            this.chkMva.StyleController = this.layoutControl2;
            // 
            // chkTotals
            // 
            this.chkTotals.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "Totals", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkTotals, "chkTotals");
            this.chkTotals.Name = "chkTotals";
            this.chkTotals.Properties.Caption = resources.GetString("chkTotals.Properties.Caption");
            this.chkTotals.StyleController = this.layoutControl2;
            // 
            // chkSubquantities
            // 
            resources.ApplyResources(this.chkSubquantities, "chkSubquantities");
            this.chkSubquantities.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "Subquantities", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSubquantities.Name = "chkSubquantities";
            this.chkSubquantities.Properties.Caption = resources.GetString("chkSubquantities.Properties.Caption");
            this.chkSubquantities.StyleController = this.layoutControl2;
            // 
            // chkExtNotes
            // 
            this.chkExtNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "ExternalNotes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkExtNotes, "chkExtNotes");
            this.chkExtNotes.Name = "chkExtNotes";
            this.chkExtNotes.Properties.Caption = resources.GetString("chkExtNotes.Properties.Caption");
            this.chkExtNotes.StyleController = this.layoutControl2;
            // 
            // chkAddSpace
            // 
            resources.ApplyResources(this.chkAddSpace, "chkAddSpace");
            this.chkAddSpace.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "EmptyLine", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkAddSpace.Name = "chkAddSpace";
            this.chkAddSpace.Properties.Caption = resources.GetString("chkAddSpace.Properties.Caption");
            this.chkAddSpace.StyleController = this.layoutControl2;
            // 
            // chkCompactDescription
            // 
            this.chkCompactDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "CompactDescription", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkCompactDescription, "chkCompactDescription");
            this.chkCompactDescription.Name = "chkCompactDescription";
            this.chkCompactDescription.Properties.Caption = resources.GetString("chkCompactDescription.Properties.Caption");
            this.chkCompactDescription.StyleController = this.layoutControl2;
            // 
            // chkColPostPriceMva
            // 
            this.chkColPostPriceMva.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "ColPostPriceMva", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkColPostPriceMva, "chkColPostPriceMva");
            this.chkColPostPriceMva.Name = "chkColPostPriceMva";
            this.chkColPostPriceMva.Properties.Caption = resources.GetString("chkColPostPriceMva.Properties.Caption");
            this.chkColPostPriceMva.StyleController = this.layoutControl2;
            // 
            // chkColPostPrice
            // 
            this.chkColPostPrice.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "ColPostPrice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkColPostPrice, "chkColPostPrice");
            this.chkColPostPrice.Name = "chkColPostPrice";
            this.chkColPostPrice.Properties.Caption = resources.GetString("chkColPostPrice.Properties.Caption");
            this.chkColPostPrice.StyleController = this.layoutControl2;
            // 
            // chkColUnitPrice
            // 
            this.chkColUnitPrice.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "ColUnitPrice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkColUnitPrice, "chkColUnitPrice");
            this.chkColUnitPrice.Name = "chkColUnitPrice";
            this.chkColUnitPrice.Properties.Caption = resources.GetString("chkColUnitPrice.Properties.Caption");
            this.chkColUnitPrice.StyleController = this.layoutControl2;
            // 
            // chkColQuantity
            // 
            this.chkColQuantity.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "ColQuantity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkColQuantity, "chkColQuantity");
            this.chkColQuantity.Name = "chkColQuantity";
            this.chkColQuantity.Properties.Caption = resources.GetString("chkColQuantity.Properties.Caption");
            this.chkColQuantity.StyleController = this.layoutControl2;
            // 
            // chkColUnit
            // 
            this.chkColUnit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "ColUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkColUnit, "chkColUnit");
            this.chkColUnit.Name = "chkColUnit";
            this.chkColUnit.Properties.Caption = resources.GetString("chkColUnit.Properties.Caption");
            this.chkColUnit.StyleController = this.layoutControl2;
            // 
            // chkSmallProject
            // 
            resources.ApplyResources(this.chkSmallProject, "chkSmallProject");
            this.chkSmallProject.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "SmallProject", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSmallProject.Name = "chkSmallProject";
            this.chkSmallProject.Properties.Caption = resources.GetString("chkSmallProject.Properties.Caption");
            this.chkSmallProject.StyleController = this.layoutControl2;
            // 
            // chkWithIntNotes
            // 
            resources.ApplyResources(this.chkWithIntNotes, "chkWithIntNotes");
            this.chkWithIntNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcReportLayout, "InternalNotes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkWithIntNotes.Name = "chkWithIntNotes";
            this.chkWithIntNotes.Properties.Caption = resources.GetString("chkWithIntNotes.Properties.Caption");
            this.chkWithIntNotes.StyleController = this.layoutControl2;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupProperties,
            this.groupOptions,
            this.groupLevels});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(250, 650);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // groupProperties
            // 
            resources.ApplyResources(buttonImageOptions1, "buttonImageOptions1");
            resources.ApplyResources(buttonImageOptions2, "buttonImageOptions2");
            resources.ApplyResources(buttonImageOptions3, "buttonImageOptions3");
            resources.ApplyResources(buttonImageOptions4, "buttonImageOptions4");
            this.groupProperties.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(resources.GetString("groupProperties.CustomHeaderButtons"), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons1"))), buttonImageOptions1, ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("groupProperties.CustomHeaderButtons2"))), resources.GetString("groupProperties.CustomHeaderButtons3"), ((int)(resources.GetObject("groupProperties.CustomHeaderButtons4"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons5"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupProperties.CustomHeaderButtons6"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons7"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons8"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons9"))), resources.GetString("groupProperties.CustomHeaderButtons10"), ((int)(resources.GetObject("groupProperties.CustomHeaderButtons11")))),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(resources.GetString("groupProperties.CustomHeaderButtons12"), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons13"))), buttonImageOptions2, ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("groupProperties.CustomHeaderButtons14"))), resources.GetString("groupProperties.CustomHeaderButtons15"), ((int)(resources.GetObject("groupProperties.CustomHeaderButtons16"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons17"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupProperties.CustomHeaderButtons18"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons19"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons20"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons21"))), resources.GetString("groupProperties.CustomHeaderButtons22"), ((int)(resources.GetObject("groupProperties.CustomHeaderButtons23")))),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(resources.GetString("groupProperties.CustomHeaderButtons24"), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons25"))), buttonImageOptions3, ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("groupProperties.CustomHeaderButtons26"))), resources.GetString("groupProperties.CustomHeaderButtons27"), ((int)(resources.GetObject("groupProperties.CustomHeaderButtons28"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons29"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupProperties.CustomHeaderButtons30"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons31"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons32"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons33"))), resources.GetString("groupProperties.CustomHeaderButtons34"), ((int)(resources.GetObject("groupProperties.CustomHeaderButtons35")))),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(resources.GetString("groupProperties.CustomHeaderButtons36"), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons37"))), buttonImageOptions4, ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("groupProperties.CustomHeaderButtons38"))), resources.GetString("groupProperties.CustomHeaderButtons39"), ((int)(resources.GetObject("groupProperties.CustomHeaderButtons40"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons41"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupProperties.CustomHeaderButtons42"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons43"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons44"))), ((bool)(resources.GetObject("groupProperties.CustomHeaderButtons45"))), resources.GetString("groupProperties.CustomHeaderButtons46"), ((int)(resources.GetObject("groupProperties.CustomHeaderButtons47"))))});
            this.groupProperties.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.groupProperties.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.simpleSeparator2,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.simpleSeparator3,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem19,
            this.simpleSeparator4,
            this.layoutControlItem3,
            this.layoutControlItem10});
            this.groupProperties.Location = new System.Drawing.Point(0, 0);
            this.groupProperties.Name = "groupProperties";
            this.groupProperties.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.groupProperties.Size = new System.Drawing.Size(250, 444);
            resources.ApplyResources(this.groupProperties, "groupProperties");
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit1;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(238, 24);
            resources.ApplyResources(this.layoutControlItem17, "layoutControlItem17");
            this.layoutControlItem17.TextSize = new System.Drawing.Size(27, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit2;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(238, 24);
            resources.ApplyResources(this.layoutControlItem18, "layoutControlItem18");
            this.layoutControlItem18.TextSize = new System.Drawing.Size(27, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chkColUnit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.chkColQuantity;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.chkColUnitPrice;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.chkColPostPrice;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chkColPostPriceMva;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkCompactDescription;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 169);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 168);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(238, 1);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.chkExtNotes;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 193);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.chkSubquantities;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 217);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.chkAddSpace;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 241);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.chkTotals;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 266);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.AllowHotTrack = false;
            this.simpleSeparator3.Location = new System.Drawing.Point(0, 265);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(238, 1);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.chkMva;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 290);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.chkOptionalTotal;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 314);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.chkWithAccLetter;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 339);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // simpleSeparator4
            // 
            this.simpleSeparator4.AllowHotTrack = false;
            this.simpleSeparator4.Location = new System.Drawing.Point(0, 338);
            this.simpleSeparator4.Name = "simpleSeparator4";
            this.simpleSeparator4.Size = new System.Drawing.Size(238, 1);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkSmallProject;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 363);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.chkWithIntNotes;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 387);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // groupOptions
            // 
            this.groupOptions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23});
            this.groupOptions.Location = new System.Drawing.Point(0, 444);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.groupOptions.Size = new System.Drawing.Size(250, 129);
            resources.ApplyResources(this.groupOptions, "groupOptions");
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.chkPrintSelected;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.chkOnlyOptional;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.chkPrintDate;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.chkCurrentSorting;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // groupLevels
            // 
            this.groupLevels.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemLevel1,
            this.itemLevel2,
            this.itemLevel3,
            this.itemLevel4,
            this.itemLevel5,
            this.itemLevel6});
            this.groupLevels.Location = new System.Drawing.Point(0, 573);
            this.groupLevels.Name = "groupLevels";
            this.groupLevels.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.groupLevels.Size = new System.Drawing.Size(250, 77);
            resources.ApplyResources(this.groupLevels, "groupLevels");
            // 
            // itemLevel1
            // 
            this.itemLevel1.Control = this.chkLevel1;
            this.itemLevel1.Location = new System.Drawing.Point(0, 0);
            this.itemLevel1.Name = "itemLevel1";
            this.itemLevel1.Size = new System.Drawing.Size(33, 44);
            this.itemLevel1.TextSize = new System.Drawing.Size(0, 0);
            this.itemLevel1.TextVisible = false;
            // 
            // itemLevel2
            // 
            this.itemLevel2.Control = this.chkLevel2;
            this.itemLevel2.Location = new System.Drawing.Point(33, 0);
            this.itemLevel2.Name = "itemLevel2";
            this.itemLevel2.Size = new System.Drawing.Size(33, 44);
            this.itemLevel2.TextSize = new System.Drawing.Size(0, 0);
            this.itemLevel2.TextVisible = false;
            // 
            // itemLevel3
            // 
            this.itemLevel3.Control = this.chkLevel3;
            this.itemLevel3.Location = new System.Drawing.Point(66, 0);
            this.itemLevel3.Name = "itemLevel3";
            this.itemLevel3.Size = new System.Drawing.Size(33, 44);
            this.itemLevel3.TextSize = new System.Drawing.Size(0, 0);
            this.itemLevel3.TextVisible = false;
            // 
            // itemLevel4
            // 
            this.itemLevel4.Control = this.chkLevel4;
            this.itemLevel4.Location = new System.Drawing.Point(99, 0);
            this.itemLevel4.Name = "itemLevel4";
            this.itemLevel4.Size = new System.Drawing.Size(33, 44);
            this.itemLevel4.TextSize = new System.Drawing.Size(0, 0);
            this.itemLevel4.TextVisible = false;
            // 
            // itemLevel5
            // 
            this.itemLevel5.Control = this.chkLevel5;
            this.itemLevel5.Location = new System.Drawing.Point(132, 0);
            this.itemLevel5.Name = "itemLevel5";
            this.itemLevel5.Size = new System.Drawing.Size(33, 44);
            this.itemLevel5.TextSize = new System.Drawing.Size(0, 0);
            this.itemLevel5.TextVisible = false;
            // 
            // itemLevel6
            // 
            this.itemLevel6.Control = this.chkLevel6;
            this.itemLevel6.Location = new System.Drawing.Point(165, 0);
            this.itemLevel6.Name = "itemLevel6";
            this.itemLevel6.Size = new System.Drawing.Size(73, 44);
            this.itemLevel6.TextSize = new System.Drawing.Size(0, 0);
            this.itemLevel6.TextVisible = false;
            // 
            // BudgetReportView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.listBoxControl1);
            this.Controls.Add(this.layoutControl2);
            this.Controls.Add(this.dockPanel1);
            this.Name = "BudgetReportView";
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcReportLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcPostnrChapter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLevel1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCurrentSorting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyOptional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintSelected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWithAccLetter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOptionalTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMva.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubquantities.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompactDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColPostPriceMva.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColPostPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColUnitPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSmallProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWithIntNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLevels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLevel6)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.CheckEdit chkPrintDate;
        private Misazo.MeldeVan.Controls.RichEditControlEx richEditText;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private System.Windows.Forms.BindingSource bindSrcPostnrChapter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.CheckEdit chkPrintSelected;
        private DevExpress.XtraEditors.CheckEdit chkWithAccLetter;
        private DevExpress.XtraEditors.CheckEdit chkWithIntNotes;
        private DevExpress.XtraEditors.CheckEdit chkOnlyOptional;
        private DevExpress.XtraEditors.CheckEdit chkSmallProject;
        private DevExpress.XtraEditors.CheckEdit chkAddSpace;
        private DevExpress.XtraEditors.CheckEdit chkOptionalTotal;
        private DevExpress.XtraEditors.CheckEdit chkSubquantities;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit chkColPostPriceMva;
        private DevExpress.XtraEditors.CheckEdit chkColPostPrice;
        private DevExpress.XtraEditors.CheckEdit chkColUnitPrice;
        private DevExpress.XtraEditors.CheckEdit chkColQuantity;
        private DevExpress.XtraEditors.CheckEdit chkColUnit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraEditors.CheckEdit chkCompactDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit chkExtNotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraEditors.CheckEdit chkMva;
        private DevExpress.XtraEditors.CheckEdit chkTotals;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlGroup groupProperties;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private DevExpress.XtraLayout.LayoutControlGroup groupOptions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.CheckEdit chkCurrentSorting;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup groupLevels;
        private DevExpress.XtraEditors.CheckEdit chkLevel1;
        private DevExpress.XtraLayout.LayoutControlItem itemLevel1;
        private DevExpress.XtraEditors.CheckEdit chkLevel4;
        private DevExpress.XtraEditors.CheckEdit chkLevel3;
        private DevExpress.XtraEditors.CheckEdit chkLevel2;
        private DevExpress.XtraLayout.LayoutControlItem itemLevel2;
        private DevExpress.XtraLayout.LayoutControlItem itemLevel3;
        private DevExpress.XtraLayout.LayoutControlItem itemLevel4;
        private DevExpress.XtraEditors.CheckEdit chkLevel6;
        private DevExpress.XtraEditors.CheckEdit chkLevel5;
        private DevExpress.XtraLayout.LayoutControlItem itemLevel5;
        private DevExpress.XtraLayout.LayoutControlItem itemLevel6;
        private System.Windows.Forms.BindingSource bindSrcReportLayout;
    }
}
