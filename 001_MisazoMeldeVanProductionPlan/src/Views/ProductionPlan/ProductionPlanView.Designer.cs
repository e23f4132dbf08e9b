namespace Misazo.MeldeVan.ProductionPlan.Views.ProductionPlan {
    partial class ProductionPlanView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new Localization.LocalizedComponentResourceManager(typeof(ProductionPlanView));
            var editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            var serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            var schedulerColorSchema1 = new DevExpress.XtraScheduler.SchedulerColorSchema();
            var timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            var timeScaleYear1 = new DevExpress.XtraScheduler.TimeScaleYear();
            var timeScaleQuarter1 = new DevExpress.XtraScheduler.TimeScaleQuarter();
            var timeScaleMonth1 = new DevExpress.XtraScheduler.TimeScaleMonth();
            var timeScaleWeek1 = new DevExpress.XtraScheduler.TimeScaleWeek();
            var timeScaleDay1 = new DevExpress.XtraScheduler.TimeScaleDay();
            var timeScaleHour1 = new DevExpress.XtraScheduler.TimeScaleHour();
            var timeScale15Minutes1 = new DevExpress.XtraScheduler.TimeScale15Minutes();
            var timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdcProductionPlan = new DevExpress.XtraGrid.GridControl();
            this.bindSrcProductionPlan = new System.Windows.Forms.BindingSource(this.components);
            this.grdvProductionPlan = new Controls.GridView();
            this.colSequenceNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colPostCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedPostCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompletedPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompletedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemainedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditStartDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colDeadlineDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditDeadlineDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.tabCtrlProductionPlanItem = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.grdcProductionPlanItem = new DevExpress.XtraGrid.GridControl();
            this.bindSrcProductionPlanItem = new System.Windows.Forms.BindingSource(this.components);
            this.grdvProductionPlanItem = new Controls.GridView();
            this.colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colWorkerHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMachineHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedTaskQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompletedPercent1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompletedTaskQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.grdcResourceSummary = new DevExpress.XtraGrid.GridControl();
            this.bindSrcResourceSummary = new System.Windows.Forms.BindingSource(this.components);
            this.grdvResourceSummary = new Controls.GridView();
            this.colResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResourceUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompletedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompletedAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemainedAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnDown = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddProductionPlan = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddProductionPlanItem = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.editStartDate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.editEndDate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemDateEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.chkPrintCorrCost = new DevExpress.XtraEditors.CheckEdit();
            this.chkA3 = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintPercent = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintDates = new DevExpress.XtraEditors.CheckEdit();
            this.chkDay = new DevExpress.XtraEditors.CheckEdit();
            this.simplePrint = new DevExpress.XtraEditors.SimpleButton();
            this.chkWeek = new DevExpress.XtraEditors.CheckEdit();
            this.chkMonth = new DevExpress.XtraEditors.CheckEdit();
            this.chkYear = new DevExpress.XtraEditors.CheckEdit();
            this.editEndDate2 = new DevExpress.XtraEditors.DateEdit();
            this.editStartDate2 = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.tabPrognosis = new DevExpress.XtraTab.XtraTabPage();
            this.tabResourcePrognose = new DevExpress.XtraTab.XtraTabPage();
            this.bindSrcPrognosis = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcProductionPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcProductionPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvProductionPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditStartDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditDeadlineDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditDeadlineDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlProductionPlanItem)).BeginInit();
            this.tabCtrlProductionPlanItem.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcProductionPlanItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcProductionPlanItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvProductionPlanItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditDescription)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcResourceSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintCorrCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkA3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintDates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWeek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editEndDate2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editEndDate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStartDate2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStartDate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcPrognosis)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.grdcProductionPlan);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.tabCtrlProductionPlanItem);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 289;
            // 
            // grdcProductionPlan
            // 
            this.grdcProductionPlan.DataSource = this.bindSrcProductionPlan;
            resources.ApplyResources(this.grdcProductionPlan, "grdcProductionPlan");
            this.grdcProductionPlan.MainView = this.grdvProductionPlan;
            this.grdcProductionPlan.Name = "grdcProductionPlan";
            this.grdcProductionPlan.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiEditStartDate,
            this.rpiEditDeadlineDate,
            this.repositoryItemTextEdit1});
            this.grdcProductionPlan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvProductionPlan});
            // 
            // bindSrcProductionPlan
            // 
            this.bindSrcProductionPlan.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ProductionPlan);
            // 
            // grdvProductionPlan
            // 
            this.grdvProductionPlan.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSequenceNr,
            this.colTaskDescription,
            this.colPostCost,
            this.colCorrectedPostCost,
            this.colPostPrice,
            this.colCorrectedPostPrice,
            this.colCompletedPercent,
            this.colCompletedCost,
            this.colRemainedCost,
            this.colStartDate,
            this.colDeadlineDate});
            this.grdvProductionPlan.GridControl = this.grdcProductionPlan;
            this.grdvProductionPlan.Name = "grdvProductionPlan";
            this.grdvProductionPlan.OptionsSelection.MultiSelect = true;
            this.grdvProductionPlan.OptionsView.ShowDetailButtons = false;
            this.grdvProductionPlan.OptionsView.ShowGroupPanel = false;
            this.grdvProductionPlan.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grdvProductionPlan_FocusedColumnChanged);
            this.grdvProductionPlan.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.grdvProductionPlan_InvalidRowException);
            this.grdvProductionPlan.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grdvProductionPlan_ValidatingEditor);
            // 
            // colSequenceNr
            // 
            this.colSequenceNr.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colSequenceNr.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colSequenceNr, "colSequenceNr");
            this.colSequenceNr.FieldName = "SequenceNr";
            this.colSequenceNr.Name = "colSequenceNr";
            this.colSequenceNr.OptionsColumn.AllowEdit = false;
            this.colSequenceNr.OptionsColumn.ReadOnly = true;
            // 
            // colTaskDescription
            // 
            resources.ApplyResources(this.colTaskDescription, "colTaskDescription");
            this.colTaskDescription.ColumnEdit = this.repositoryItemTextEdit1;
            this.colTaskDescription.FieldName = "TaskDescription";
            this.colTaskDescription.Name = "colTaskDescription";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.MaxLength = 50;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colPostCost
            // 
            this.colPostCost.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colPostCost.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colPostCost, "colPostCost");
            this.colPostCost.DisplayFormat.FormatString = "n2";
            this.colPostCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPostCost.FieldName = "PostCost";
            this.colPostCost.Name = "colPostCost";
            this.colPostCost.OptionsColumn.AllowEdit = false;
            this.colPostCost.OptionsColumn.ReadOnly = true;
            // 
            // colCorrectedPostCost
            // 
            this.colCorrectedPostCost.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colCorrectedPostCost.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colCorrectedPostCost, "colCorrectedPostCost");
            this.colCorrectedPostCost.DisplayFormat.FormatString = "n2";
            this.colCorrectedPostCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedPostCost.FieldName = "CorrectedPostCost";
            this.colCorrectedPostCost.Name = "colCorrectedPostCost";
            this.colCorrectedPostCost.OptionsColumn.AllowEdit = false;
            this.colCorrectedPostCost.OptionsColumn.ReadOnly = true;
            // 
            // colPostPrice
            // 
            this.colPostPrice.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colPostPrice.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colPostPrice, "colPostPrice");
            this.colPostPrice.DisplayFormat.FormatString = "n2";
            this.colPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPostPrice.FieldName = "PostPrice";
            this.colPostPrice.Name = "colPostPrice";
            this.colPostPrice.OptionsColumn.AllowEdit = false;
            this.colPostPrice.OptionsColumn.ReadOnly = true;
            // 
            // colCorrectedPostPrice
            // 
            this.colCorrectedPostPrice.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colCorrectedPostPrice.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colCorrectedPostPrice, "colCorrectedPostPrice");
            this.colCorrectedPostPrice.DisplayFormat.FormatString = "n2";
            this.colCorrectedPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedPostPrice.FieldName = "CorrectedPostPrice";
            this.colCorrectedPostPrice.Name = "colCorrectedPostPrice";
            this.colCorrectedPostPrice.OptionsColumn.AllowEdit = false;
            this.colCorrectedPostPrice.OptionsColumn.ReadOnly = true;
            // 
            // colCompletedPercent
            // 
            this.colCompletedPercent.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colCompletedPercent.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colCompletedPercent, "colCompletedPercent");
            this.colCompletedPercent.DisplayFormat.FormatString = "n2";
            this.colCompletedPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCompletedPercent.FieldName = "CompletedPercent";
            this.colCompletedPercent.Name = "colCompletedPercent";
            this.colCompletedPercent.OptionsColumn.AllowEdit = false;
            this.colCompletedPercent.OptionsColumn.ReadOnly = true;
            // 
            // colCompletedCost
            // 
            this.colCompletedCost.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colCompletedCost.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colCompletedCost, "colCompletedCost");
            this.colCompletedCost.DisplayFormat.FormatString = "n2";
            this.colCompletedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCompletedCost.FieldName = "CompletedCost";
            this.colCompletedCost.Name = "colCompletedCost";
            this.colCompletedCost.OptionsColumn.AllowEdit = false;
            this.colCompletedCost.OptionsColumn.ReadOnly = true;
            // 
            // colRemainedCost
            // 
            this.colRemainedCost.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colRemainedCost.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colRemainedCost, "colRemainedCost");
            this.colRemainedCost.DisplayFormat.FormatString = "n2";
            this.colRemainedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRemainedCost.FieldName = "RemainedCost";
            this.colRemainedCost.Name = "colRemainedCost";
            this.colRemainedCost.OptionsColumn.AllowEdit = false;
            this.colRemainedCost.OptionsColumn.ReadOnly = true;
            // 
            // colStartDate
            // 
            resources.ApplyResources(this.colStartDate, "colStartDate");
            this.colStartDate.ColumnEdit = this.rpiEditStartDate;
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            // 
            // rpiEditStartDate
            // 
            resources.ApplyResources(this.rpiEditStartDate, "rpiEditStartDate");
            this.rpiEditStartDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditStartDate.Buttons"))))});
            this.rpiEditStartDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiEditStartDate.Name = "rpiEditStartDate";
            // 
            // colDeadlineDate
            // 
            resources.ApplyResources(this.colDeadlineDate, "colDeadlineDate");
            this.colDeadlineDate.ColumnEdit = this.rpiEditDeadlineDate;
            this.colDeadlineDate.FieldName = "DeadlineDate";
            this.colDeadlineDate.Name = "colDeadlineDate";
            // 
            // rpiEditDeadlineDate
            // 
            resources.ApplyResources(this.rpiEditDeadlineDate, "rpiEditDeadlineDate");
            this.rpiEditDeadlineDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditDeadlineDate.Buttons"))))});
            this.rpiEditDeadlineDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiEditDeadlineDate.Name = "rpiEditDeadlineDate";
            // 
            // editorButtonImageOptions1
            // 
            resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
            // 
            // tabCtrlProductionPlanItem
            // 
            this.tabCtrlProductionPlanItem.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tabCtrlProductionPlanItem.CustomHeaderButtons"))), resources.GetString("tabCtrlProductionPlanItem.CustomHeaderButtons1"), ((int)(resources.GetObject("tabCtrlProductionPlanItem.CustomHeaderButtons2"))), ((bool)(resources.GetObject("tabCtrlProductionPlanItem.CustomHeaderButtons3"))), ((bool)(resources.GetObject("tabCtrlProductionPlanItem.CustomHeaderButtons4"))), editorButtonImageOptions1, serializableAppearanceObject1, resources.GetString("tabCtrlProductionPlanItem.CustomHeaderButtons5"), resources.GetString("tabCtrlProductionPlanItem.CustomHeaderButtons6"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("tabCtrlProductionPlanItem.CustomHeaderButtons7"))))});
            resources.ApplyResources(this.tabCtrlProductionPlanItem, "tabCtrlProductionPlanItem");
            this.tabCtrlProductionPlanItem.Name = "tabCtrlProductionPlanItem";
            this.tabCtrlProductionPlanItem.SelectedTabPage = this.xtraTabPage1;
            this.tabCtrlProductionPlanItem.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.tabPrognosis,
            this.tabResourcePrognose});
            this.tabCtrlProductionPlanItem.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.tabCtrlProductionPlanItem_CustomHeaderButtonClick);
            this.tabCtrlProductionPlanItem.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabCtrlProductionPlanItem_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.grdcProductionPlanItem);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // grdcProductionPlanItem
            // 
            this.grdcProductionPlanItem.DataSource = this.bindSrcProductionPlanItem;
            resources.ApplyResources(this.grdcProductionPlanItem, "grdcProductionPlanItem");
            this.grdcProductionPlanItem.MainView = this.grdvProductionPlanItem;
            this.grdcProductionPlanItem.Name = "grdcProductionPlanItem";
            this.grdcProductionPlanItem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiEditDescription});
            this.grdcProductionPlanItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvProductionPlanItem});
            // 
            // bindSrcProductionPlanItem
            // 
            this.bindSrcProductionPlanItem.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ProductionPlanItem);
            // 
            // grdvProductionPlanItem
            // 
            this.grdvProductionPlanItem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPostNr,
            this.colDescription,
            this.colWorkerHours,
            this.colMachineHours,
            this.colQuantity,
            this.colUnit,
            this.colCorrectedTaskQuantity,
            this.colTaskQuantity,
            this.colCompletedPercent1,
            this.colTaskPercent,
            this.colCompletedTaskQuantity,
            this.colAddition});
            this.grdvProductionPlanItem.GridControl = this.grdcProductionPlanItem;
            this.grdvProductionPlanItem.Name = "grdvProductionPlanItem";
            this.grdvProductionPlanItem.OptionsSelection.MultiSelect = true;
            this.grdvProductionPlanItem.OptionsView.ShowDetailButtons = false;
            this.grdvProductionPlanItem.OptionsView.ShowGroupPanel = false;
            this.grdvProductionPlanItem.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPostNr, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvProductionPlanItem.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdvProductionPlanItem_FocusedRowChanged);
            this.grdvProductionPlanItem.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grdvProductionPlanItem_FocusedColumnChanged);
            this.grdvProductionPlanItem.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdvProductionPlanItem_CustomColumnSort);
            // 
            // colPostNr
            // 
            this.colPostNr.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colPostNr.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colPostNr, "colPostNr");
            this.colPostNr.FieldName = "Budget.PostNr";
            this.colPostNr.Name = "colPostNr";
            this.colPostNr.OptionsColumn.AllowEdit = false;
            this.colPostNr.OptionsColumn.ReadOnly = true;
            this.colPostNr.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colDescription.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.ColumnEdit = this.rpiEditDescription;
            this.colDescription.FieldName = "Budget.DescriptionText.Plain";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.ReadOnly = true;
            // 
            // rpiEditDescription
            // 
            resources.ApplyResources(this.rpiEditDescription, "rpiEditDescription");
            this.rpiEditDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditDescription.Buttons"))))});
            this.rpiEditDescription.Name = "rpiEditDescription";
            this.rpiEditDescription.ShowIcon = false;
            // 
            // colWorkerHours
            // 
            this.colWorkerHours.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colWorkerHours.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colWorkerHours, "colWorkerHours");
            this.colWorkerHours.DisplayFormat.FormatString = "{0:n2}";
            this.colWorkerHours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWorkerHours.FieldName = "WorkerHours";
            this.colWorkerHours.Name = "colWorkerHours";
            this.colWorkerHours.OptionsColumn.AllowEdit = false;
            this.colWorkerHours.OptionsColumn.ReadOnly = true;
            // 
            // colMachineHours
            // 
            this.colMachineHours.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colMachineHours.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colMachineHours, "colMachineHours");
            this.colMachineHours.DisplayFormat.FormatString = "{0:n2}";
            this.colMachineHours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMachineHours.FieldName = "MachineHours";
            this.colMachineHours.Name = "colMachineHours";
            this.colMachineHours.OptionsColumn.AllowEdit = false;
            this.colMachineHours.OptionsColumn.ReadOnly = true;
            // 
            // colQuantity
            // 
            this.colQuantity.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colQuantity.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colQuantity, "colQuantity");
            this.colQuantity.DisplayFormat.FormatString = "{0:n2}";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Budget.Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowEdit = false;
            this.colQuantity.OptionsColumn.ReadOnly = true;
            // 
            // colUnit
            // 
            this.colUnit.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colUnit.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colUnit, "colUnit");
            this.colUnit.FieldName = "Budget.UnitName";
            this.colUnit.Name = "colUnit";
            this.colUnit.OptionsColumn.AllowEdit = false;
            this.colUnit.OptionsColumn.ReadOnly = true;
            // 
            // colCorrectedTaskQuantity
            // 
            this.colCorrectedTaskQuantity.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colCorrectedTaskQuantity.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colCorrectedTaskQuantity, "colCorrectedTaskQuantity");
            this.colCorrectedTaskQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedTaskQuantity.FieldName = "Budget.PrognosedQuantity";
            this.colCorrectedTaskQuantity.Name = "colCorrectedTaskQuantity";
            this.colCorrectedTaskQuantity.OptionsColumn.AllowEdit = false;
            this.colCorrectedTaskQuantity.OptionsColumn.ReadOnly = true;
            // 
            // colTaskQuantity
            // 
            this.colTaskQuantity.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colTaskQuantity.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colTaskQuantity, "colTaskQuantity");
            this.colTaskQuantity.DisplayFormat.FormatString = "{0:n2}";
            this.colTaskQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaskQuantity.FieldName = "TaskQuantity";
            this.colTaskQuantity.Name = "colTaskQuantity";
            this.colTaskQuantity.OptionsColumn.AllowEdit = false;
            this.colTaskQuantity.OptionsColumn.ReadOnly = true;
            // 
            // colCompletedPercent1
            // 
            this.colCompletedPercent1.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colCompletedPercent1.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colCompletedPercent1, "colCompletedPercent1");
            this.colCompletedPercent1.DisplayFormat.FormatString = "{0:n2}";
            this.colCompletedPercent1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCompletedPercent1.FieldName = "CompletedPercent";
            this.colCompletedPercent1.Name = "colCompletedPercent1";
            this.colCompletedPercent1.OptionsColumn.AllowEdit = false;
            this.colCompletedPercent1.OptionsColumn.ReadOnly = true;
            // 
            // colTaskPercent
            // 
            this.colTaskPercent.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colTaskPercent.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colTaskPercent, "colTaskPercent");
            this.colTaskPercent.DisplayFormat.FormatString = "{0:n2}";
            this.colTaskPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaskPercent.FieldName = "TaskPercent";
            this.colTaskPercent.Name = "colTaskPercent";
            this.colTaskPercent.OptionsColumn.AllowEdit = false;
            this.colTaskPercent.OptionsColumn.ReadOnly = true;
            // 
            // colCompletedTaskQuantity
            // 
            this.colCompletedTaskQuantity.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colCompletedTaskQuantity.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colCompletedTaskQuantity, "colCompletedTaskQuantity");
            this.colCompletedTaskQuantity.DisplayFormat.FormatString = "{0:n2}";
            this.colCompletedTaskQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCompletedTaskQuantity.FieldName = "CompletedTaskQuantity";
            this.colCompletedTaskQuantity.Name = "colCompletedTaskQuantity";
            this.colCompletedTaskQuantity.OptionsColumn.AllowEdit = false;
            this.colCompletedTaskQuantity.OptionsColumn.ReadOnly = true;
            // 
            // colAddition
            // 
            this.colAddition.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colAddition.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colAddition, "colAddition");
            this.colAddition.FieldName = "AdditionFullName";
            this.colAddition.Name = "colAddition";
            this.colAddition.OptionsColumn.AllowEdit = false;
            this.colAddition.OptionsColumn.ReadOnly = true;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.grdcResourceSummary);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // grdcResourceSummary
            // 
            this.grdcResourceSummary.DataSource = this.bindSrcResourceSummary;
            resources.ApplyResources(this.grdcResourceSummary, "grdcResourceSummary");
            this.grdcResourceSummary.MainView = this.grdvResourceSummary;
            this.grdcResourceSummary.MenuManager = this.barManager1;
            this.grdcResourceSummary.Name = "grdcResourceSummary";
            this.grdcResourceSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvResourceSummary});
            // 
            // bindSrcResourceSummary
            // 
            this.bindSrcResourceSummary.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ResourceSummary);
            // 
            // grdvResourceSummary
            // 
            this.grdvResourceSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colResourceName,
            this.colResourceUnit,
            this.colTaskQuantity1,
            this.colTaskAmount,
            this.colCorrectedQuantity,
            this.colCorrectedCost,
            this.colCompletedQuantity,
            this.colCompletedAmount,
            this.colRemainedAmount});
            this.grdvResourceSummary.GridControl = this.grdcResourceSummary;
            this.grdvResourceSummary.Name = "grdvResourceSummary";
            this.grdvResourceSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colResourceName
            // 
            resources.ApplyResources(this.colResourceName, "colResourceName");
            this.colResourceName.FieldName = "ResourceName";
            this.colResourceName.Name = "colResourceName";
            this.colResourceName.OptionsColumn.AllowEdit = false;
            this.colResourceName.OptionsColumn.ReadOnly = true;
            // 
            // colResourceUnit
            // 
            resources.ApplyResources(this.colResourceUnit, "colResourceUnit");
            this.colResourceUnit.FieldName = "ResourceUnit";
            this.colResourceUnit.Name = "colResourceUnit";
            this.colResourceUnit.OptionsColumn.AllowEdit = false;
            this.colResourceUnit.OptionsColumn.ReadOnly = true;
            // 
            // colTaskQuantity1
            // 
            resources.ApplyResources(this.colTaskQuantity1, "colTaskQuantity1");
            this.colTaskQuantity1.DisplayFormat.FormatString = "{0:n2}";
            this.colTaskQuantity1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaskQuantity1.FieldName = "TaskQuantity";
            this.colTaskQuantity1.Name = "colTaskQuantity1";
            this.colTaskQuantity1.OptionsColumn.AllowEdit = false;
            this.colTaskQuantity1.OptionsColumn.ReadOnly = true;
            // 
            // colTaskAmount
            // 
            resources.ApplyResources(this.colTaskAmount, "colTaskAmount");
            this.colTaskAmount.DisplayFormat.FormatString = "{0:n2}";
            this.colTaskAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaskAmount.FieldName = "TaskAmount";
            this.colTaskAmount.Name = "colTaskAmount";
            this.colTaskAmount.OptionsColumn.AllowEdit = false;
            this.colTaskAmount.OptionsColumn.ReadOnly = true;
            // 
            // colCorrectedQuantity
            // 
            resources.ApplyResources(this.colCorrectedQuantity, "colCorrectedQuantity");
            this.colCorrectedQuantity.DisplayFormat.FormatString = "n2";
            this.colCorrectedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedQuantity.FieldName = "CorrectedQuantity";
            this.colCorrectedQuantity.Name = "colCorrectedQuantity";
            this.colCorrectedQuantity.OptionsColumn.AllowEdit = false;
            this.colCorrectedQuantity.OptionsColumn.ReadOnly = true;
            // 
            // colCorrectedCost
            // 
            resources.ApplyResources(this.colCorrectedCost, "colCorrectedCost");
            this.colCorrectedCost.DisplayFormat.FormatString = "n2";
            this.colCorrectedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedCost.FieldName = "CorrectedCost";
            this.colCorrectedCost.Name = "colCorrectedCost";
            this.colCorrectedCost.OptionsColumn.AllowEdit = false;
            this.colCorrectedCost.OptionsColumn.ReadOnly = true;
            // 
            // colCompletedQuantity
            // 
            resources.ApplyResources(this.colCompletedQuantity, "colCompletedQuantity");
            this.colCompletedQuantity.DisplayFormat.FormatString = "{0:n2}";
            this.colCompletedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCompletedQuantity.FieldName = "CompletedQuantity";
            this.colCompletedQuantity.Name = "colCompletedQuantity";
            this.colCompletedQuantity.OptionsColumn.AllowEdit = false;
            this.colCompletedQuantity.OptionsColumn.ReadOnly = true;
            // 
            // colCompletedAmount
            // 
            resources.ApplyResources(this.colCompletedAmount, "colCompletedAmount");
            this.colCompletedAmount.DisplayFormat.FormatString = "{0:n2}";
            this.colCompletedAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCompletedAmount.FieldName = "CompletedAmount";
            this.colCompletedAmount.Name = "colCompletedAmount";
            this.colCompletedAmount.OptionsColumn.AllowEdit = false;
            this.colCompletedAmount.OptionsColumn.ReadOnly = true;
            // 
            // colRemainedAmount
            // 
            resources.ApplyResources(this.colRemainedAmount, "colRemainedAmount");
            this.colRemainedAmount.DisplayFormat.FormatString = "{0:n2}";
            this.colRemainedAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRemainedAmount.FieldName = "RemainedAmount";
            this.colRemainedAmount.Name = "colRemainedAmount";
            this.colRemainedAmount.OptionsColumn.AllowEdit = false;
            this.colRemainedAmount.OptionsColumn.ReadOnly = true;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnPrint,
            this.btnAddProductionPlanItem,
            this.barStaticItem1,
            this.editStartDate,
            this.barStaticItem2,
            this.editEndDate,
            this.btnAddProductionPlan,
            this.btnUp,
            this.btnDown,
            this.barButtonItem3});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 20;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2,
            this.repositoryItemDateEdit3,
            this.repositoryItemDateEdit4});
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDown),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddProductionPlan),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddProductionPlanItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.editStartDate, "", false, true, true, 98),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.editEndDate, "", false, true, true, 96),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Id = 11;
            this.btnUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageOptions.Image")));
            this.btnUp.Name = "btnUp";
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Id = 12;
            this.btnDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageOptions.Image")));
            this.btnDown.Name = "btnDown";
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Id = 0;
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Name = "btnPrint";
            // 
            // btnAddProductionPlan
            // 
            resources.ApplyResources(this.btnAddProductionPlan, "btnAddProductionPlan");
            this.btnAddProductionPlan.Id = 8;
            this.btnAddProductionPlan.Name = "btnAddProductionPlan";
            this.btnAddProductionPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddProductionPlan_ItemClick);
            // 
            // btnAddProductionPlanItem
            // 
            resources.ApplyResources(this.btnAddProductionPlanItem, "btnAddProductionPlanItem");
            this.btnAddProductionPlanItem.Id = 2;
            this.btnAddProductionPlanItem.Name = "btnAddProductionPlanItem";
            this.btnAddProductionPlanItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.LeftIndent = 10;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // editStartDate
            // 
            resources.ApplyResources(this.editStartDate, "editStartDate");
            this.editStartDate.Edit = this.repositoryItemDateEdit1;
            this.editStartDate.Id = 4;
            this.editStartDate.Name = "editStartDate";
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // barStaticItem2
            // 
            resources.ApplyResources(this.barStaticItem2, "barStaticItem2");
            this.barStaticItem2.Id = 5;
            this.barStaticItem2.LeftIndent = 10;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // editEndDate
            // 
            resources.ApplyResources(this.editEndDate, "editEndDate");
            this.editEndDate.Edit = this.repositoryItemDateEdit2;
            this.editEndDate.Id = 6;
            this.editEndDate.Name = "editEndDate";
            // 
            // repositoryItemDateEdit2
            // 
            resources.ApplyResources(this.repositoryItemDateEdit2, "repositoryItemDateEdit2");
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit2.Buttons"))))});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 17;
            this.barButtonItem3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.ImageOptions.Image")));
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // repositoryItemDateEdit3
            // 
            resources.ApplyResources(this.repositoryItemDateEdit3, "repositoryItemDateEdit3");
            this.repositoryItemDateEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit3.Buttons"))))});
            this.repositoryItemDateEdit3.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
            // 
            // repositoryItemDateEdit4
            // 
            resources.ApplyResources(this.repositoryItemDateEdit4, "repositoryItemDateEdit4");
            this.repositoryItemDateEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit4.Buttons"))))});
            this.repositoryItemDateEdit4.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit4.Name = "repositoryItemDateEdit4";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.layoutControl1);
            this.xtraTabPage3.Controls.Add(this.schedulerControl1);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // layoutControl1
            // 
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.chkPrintCorrCost);
            this.layoutControl1.Controls.Add(this.chkA3);
            this.layoutControl1.Controls.Add(this.chkPrintPercent);
            this.layoutControl1.Controls.Add(this.chkPrintDates);
            this.layoutControl1.Controls.Add(this.chkDay);
            this.layoutControl1.Controls.Add(this.simplePrint);
            this.layoutControl1.Controls.Add(this.chkWeek);
            this.layoutControl1.Controls.Add(this.chkMonth);
            this.layoutControl1.Controls.Add(this.chkYear);
            this.layoutControl1.Controls.Add(this.editEndDate2);
            this.layoutControl1.Controls.Add(this.editStartDate2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // chkPrintCorrCost
            // 
            resources.ApplyResources(this.chkPrintCorrCost, "chkPrintCorrCost");
            this.chkPrintCorrCost.MenuManager = this.barManager1;
            this.chkPrintCorrCost.Name = "chkPrintCorrCost";
            this.chkPrintCorrCost.Properties.Caption = resources.GetString("chkPrintCorrCost.Properties.Caption");
            this.chkPrintCorrCost.StyleController = this.layoutControl1;
            // 
            // chkA3
            // 
            resources.ApplyResources(this.chkA3, "chkA3");
            this.chkA3.MenuManager = this.barManager1;
            this.chkA3.Name = "chkA3";
            this.chkA3.Properties.Caption = resources.GetString("chkA3.Properties.Caption");
            this.chkA3.StyleController = this.layoutControl1;
            // 
            // chkPrintPercent
            // 
            resources.ApplyResources(this.chkPrintPercent, "chkPrintPercent");
            this.chkPrintPercent.MenuManager = this.barManager1;
            this.chkPrintPercent.Name = "chkPrintPercent";
            this.chkPrintPercent.Properties.Caption = resources.GetString("chkPrintPercent.Properties.Caption");
            this.chkPrintPercent.StyleController = this.layoutControl1;
            // 
            // chkPrintDates
            // 
            resources.ApplyResources(this.chkPrintDates, "chkPrintDates");
            this.chkPrintDates.MenuManager = this.barManager1;
            this.chkPrintDates.Name = "chkPrintDates";
            this.chkPrintDates.Properties.Caption = resources.GetString("chkPrintDates.Properties.Caption");
            this.chkPrintDates.StyleController = this.layoutControl1;
            // 
            // chkDay
            // 
            resources.ApplyResources(this.chkDay, "chkDay");
            this.chkDay.MenuManager = this.barManager1;
            this.chkDay.Name = "chkDay";
            this.chkDay.Properties.Caption = resources.GetString("chkDay.Properties.Caption");
            this.chkDay.StyleController = this.layoutControl1;
            this.chkDay.CheckedChanged += new System.EventHandler(this.chkDay_CheckedChanged);
            // 
            // simplePrint
            // 
            this.simplePrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simplePrint.ImageOptions.Image")));
            this.simplePrint.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.simplePrint, "simplePrint");
            this.simplePrint.Name = "simplePrint";
            this.simplePrint.StyleController = this.layoutControl1;
            // 
            // chkWeek
            // 
            resources.ApplyResources(this.chkWeek, "chkWeek");
            this.chkWeek.MenuManager = this.barManager1;
            this.chkWeek.Name = "chkWeek";
            this.chkWeek.Properties.Caption = resources.GetString("chkWeek.Properties.Caption");
            this.chkWeek.StyleController = this.layoutControl1;
            this.chkWeek.CheckedChanged += new System.EventHandler(this.chkWeek_CheckedChanged);
            // 
            // chkMonth
            // 
            resources.ApplyResources(this.chkMonth, "chkMonth");
            this.chkMonth.MenuManager = this.barManager1;
            this.chkMonth.Name = "chkMonth";
            this.chkMonth.Properties.Caption = resources.GetString("chkMonth.Properties.Caption");
            this.chkMonth.StyleController = this.layoutControl1;
            this.chkMonth.CheckedChanged += new System.EventHandler(this.chkMonth_CheckedChanged);
            // 
            // chkYear
            // 
            resources.ApplyResources(this.chkYear, "chkYear");
            this.chkYear.MenuManager = this.barManager1;
            this.chkYear.Name = "chkYear";
            this.chkYear.Properties.Caption = resources.GetString("chkYear.Properties.Caption");
            this.chkYear.StyleController = this.layoutControl1;
            this.chkYear.CheckedChanged += new System.EventHandler(this.chkYear_CheckedChanged);
            // 
            // editEndDate2
            // 
            resources.ApplyResources(this.editEndDate2, "editEndDate2");
            this.editEndDate2.MenuManager = this.barManager1;
            this.editEndDate2.Name = "editEndDate2";
            this.editEndDate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editEndDate2.Properties.Buttons"))))});
            this.editEndDate2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editEndDate2.StyleController = this.layoutControl1;
            this.editEndDate2.EditValueChanged += new System.EventHandler(this.editEndDate2_EditValueChanged);
            // 
            // editStartDate2
            // 
            resources.ApplyResources(this.editStartDate2, "editStartDate2");
            this.editStartDate2.MenuManager = this.barManager1;
            this.editStartDate2.Name = "editStartDate2";
            this.editStartDate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editStartDate2.Properties.Buttons"))))});
            this.editStartDate2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editStartDate2.StyleController = this.layoutControl1;
            this.editStartDate2.EditValueChanged += new System.EventHandler(this.editStartDate2_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1058, 33);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chkDay;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem1.Size = new System.Drawing.Size(48, 26);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chkWeek;
            this.layoutControlItem2.Location = new System.Drawing.Point(48, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem2.Size = new System.Drawing.Size(56, 26);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkMonth;
            this.layoutControlItem3.Location = new System.Drawing.Point(104, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem3.Size = new System.Drawing.Size(59, 26);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chkYear;
            this.layoutControlItem4.Location = new System.Drawing.Point(163, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem4.Size = new System.Drawing.Size(51, 26);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.editStartDate2;
            this.layoutControlItem5.Location = new System.Drawing.Point(214, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem5.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.editEndDate2;
            this.layoutControlItem6.Location = new System.Drawing.Point(374, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem6.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(44, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simplePrint;
            this.layoutControlItem7.Location = new System.Drawing.Point(534, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(81, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(81, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem7.Size = new System.Drawing.Size(81, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chkA3;
            this.layoutControlItem8.Location = new System.Drawing.Point(615, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem8.Size = new System.Drawing.Size(42, 26);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkPrintDates;
            this.layoutControlItem9.Location = new System.Drawing.Point(657, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem9.Size = new System.Drawing.Size(112, 26);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.chkPrintPercent;
            this.layoutControlItem10.Location = new System.Drawing.Point(769, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem10.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.chkPrintCorrCost;
            this.layoutControlItem11.Location = new System.Drawing.Point(923, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem11.Size = new System.Drawing.Size(125, 26);
            this.layoutControlItem11.TextVisible = false;
            // 
            // schedulerControl1
            // 
            this.schedulerControl1.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Gantt;
            resources.ApplyResources(this.schedulerControl1, "schedulerControl1");
            this.schedulerControl1.Appearance.ResourceHeaderCaption.Options.UseTextOptions = true;
            this.schedulerControl1.Appearance.ResourceHeaderCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.schedulerControl1.Appearance.ResourceHeaderCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.schedulerControl1.Appearance.ResourceHeaderCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.schedulerControl1.Appearance.ResourceHeaderCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.schedulerControl1.CausesValidation = false;
            this.schedulerControl1.DataStorage = this.schedulerStorage1;
            this.schedulerControl1.MenuManager = this.barManager1;
            this.schedulerControl1.Name = "schedulerControl1";
            this.schedulerControl1.OptionsBehavior.ShowRemindersForm = false;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDrag = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentEdit = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentMultiSelect = false;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentResize = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowDisplayAppointmentForm = DevExpress.XtraScheduler.AllowDisplayAppointmentForm.Never;
            this.schedulerControl1.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsView.HideSelection = true;
            this.schedulerControl1.OptionsView.ResourceHeaders.Height = 150;
            this.schedulerControl1.OptionsView.ResourceHeaders.RotateCaption = false;
            schedulerColorSchema1.Cell = System.Drawing.Color.FromArgb(255, 255, 255);
            schedulerColorSchema1.CellBorder = System.Drawing.Color.FromArgb(192, 192, 192);
            schedulerColorSchema1.CellBorderDark = System.Drawing.Color.FromArgb(192, 192, 192);
            schedulerColorSchema1.CellLight = System.Drawing.Color.FromArgb(255, 255, 255);
            schedulerColorSchema1.CellLightBorder = System.Drawing.Color.FromArgb(192, 192, 192);
            schedulerColorSchema1.CellLightBorderDark = System.Drawing.Color.FromArgb(192, 192, 192);
            this.schedulerControl1.ResourceColorSchemas.AddRange(new DevExpress.XtraScheduler.SchedulerColorSchema[] {
            schedulerColorSchema1});
            this.schedulerControl1.Start = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            this.schedulerControl1.ActiveViewChanging += new DevExpress.XtraScheduler.ActiveViewChangingEventHandler(this.schedulerControl1_ActiveViewChanging);
            this.schedulerControl1.Views.DayView.TimeRulers.Add(timeRuler1);
            this.schedulerControl1.Views.GanttView.Appearance.Appointment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(236)))), ((int)(((byte)(188)))));
            this.schedulerControl1.Views.GanttView.Appearance.Appointment.Options.UseBackColor = true;
            timeScaleQuarter1.Enabled = false;
            timeScaleHour1.Enabled = false;
            timeScale15Minutes1.Enabled = false;
            this.schedulerControl1.Views.GanttView.Scales.Add(timeScaleYear1);
            this.schedulerControl1.Views.GanttView.Scales.Add(timeScaleQuarter1);
            this.schedulerControl1.Views.GanttView.Scales.Add(timeScaleMonth1);
            this.schedulerControl1.Views.GanttView.Scales.Add(timeScaleWeek1);
            this.schedulerControl1.Views.GanttView.Scales.Add(timeScaleDay1);
            this.schedulerControl1.Views.GanttView.Scales.Add(timeScaleHour1);
            this.schedulerControl1.Views.GanttView.Scales.Add(timeScale15Minutes1);
            this.schedulerControl1.Views.TimelineView.Appearance.Appointment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(236)))), ((int)(((byte)(188)))));
            this.schedulerControl1.Views.TimelineView.Appearance.Appointment.Options.UseBackColor = true;
            this.schedulerControl1.Views.TimelineView.AppointmentDisplayOptions.ShowRecurrence = false;
            this.schedulerControl1.Views.TimelineView.AppointmentDisplayOptions.ShowReminder = false;
            this.schedulerControl1.Views.TimelineView.ResourcesPerPage = 5;
            this.schedulerControl1.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.schedulerControl1.Views.YearView.UseOptimizedScrolling = false;
            // 
            // schedulerStorage1
            // 
            this.schedulerStorage1.Appointments.DataSource = this.bindSrcProductionPlan;
            this.schedulerStorage1.Appointments.Mappings.AppointmentId = "Id";
            this.schedulerStorage1.Appointments.Mappings.End = "DeadlineDate";
            this.schedulerStorage1.Appointments.Mappings.PercentComplete = "CompletedPercent";
            this.schedulerStorage1.Appointments.Mappings.ResourceId = "Id";
            this.schedulerStorage1.Appointments.Mappings.Start = "StartDate";
            this.schedulerStorage1.Appointments.Mappings.Subject = "TaskDescription";
            this.schedulerStorage1.Resources.CustomFieldMappings.Add(new DevExpress.XtraScheduler.ResourceCustomFieldMapping("SequenceNr", "SequenceNr", DevExpress.XtraScheduler.FieldValueType.Integer));
            this.schedulerStorage1.Resources.DataSource = this.bindSrcProductionPlan;
            this.schedulerStorage1.Resources.Mappings.Caption = "TaskDescription";
            this.schedulerStorage1.Resources.Mappings.Id = "Id";
            // 
            // tabPrognosis
            // 
            this.tabPrognosis.Name = "tabPrognosis";
            resources.ApplyResources(this.tabPrognosis, "tabPrognosis");
            // 
            // tabResourcePrognose
            // 
            this.tabResourcePrognose.Name = "tabResourcePrognose";
            resources.ApplyResources(this.tabResourcePrognose, "tabResourcePrognose");
            // 
            // bindSrcPrognosis
            // 
            this.bindSrcPrognosis.DataSource = typeof(Misazo.MeldeVan.Application.Reports.Models.ProductionPlanPrognosis);
            // 
            // ProductionPlanView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ProductionPlanView";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcProductionPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcProductionPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvProductionPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditStartDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditDeadlineDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditDeadlineDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlProductionPlanItem)).EndInit();
            this.tabCtrlProductionPlanItem.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcProductionPlanItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcProductionPlanItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvProductionPlanItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditDescription)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcResourceSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintCorrCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkA3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintDates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWeek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editEndDate2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editEndDate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStartDate2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStartDate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcPrognosis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl grdcProductionPlan;
        private DevExpress.XtraTab.XtraTabControl tabCtrlProductionPlanItem;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl grdcProductionPlanItem;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private System.Windows.Forms.BindingSource bindSrcProductionPlan;
        private System.Windows.Forms.BindingSource bindSrcProductionPlanItem;
        private System.Windows.Forms.BindingSource bindSrcResourceSummary;
        private DevExpress.XtraGrid.GridControl grdcResourceSummary;
        private Controls.GridView grdvProductionPlan;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNr;
        private DevExpress.XtraGrid.Columns.GridColumn colTaskDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colPostCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedPostCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCompletedPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colCompletedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colRemainedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiEditStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDeadlineDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiEditDeadlineDate;
        private DevExpress.XtraBars.BarButtonItem btnAddProductionPlanItem;
        private Controls.GridView grdvProductionPlanItem;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem editStartDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarEditItem editEndDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiEditDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedTaskQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colTaskQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colCompletedPercent1;
        private DevExpress.XtraBars.BarButtonItem btnAddProductionPlan;
        private DevExpress.XtraBars.BarButtonItem btnUp;
        private DevExpress.XtraBars.BarButtonItem btnDown;
        private Controls.GridView grdvResourceSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceName;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colTaskQuantity1;
        private DevExpress.XtraGrid.Columns.GridColumn colTaskAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCompletedQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colCompletedAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colRemainedAmount;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControl1;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private DevExpress.XtraEditors.CheckEdit chkYear;
        private DevExpress.XtraEditors.CheckEdit chkWeek;
        private DevExpress.XtraEditors.CheckEdit chkDay;
        private DevExpress.XtraEditors.CheckEdit chkMonth;
        private DevExpress.XtraEditors.DateEdit editEndDate2;
        private DevExpress.XtraEditors.DateEdit editStartDate2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraEditors.SimpleButton simplePrint;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.Columns.GridColumn colTaskPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colCompletedTaskQuantity;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkerHours;
        private DevExpress.XtraGrid.Columns.GridColumn colMachineHours;
        private DevExpress.XtraEditors.CheckEdit chkPrintPercent;
        private DevExpress.XtraEditors.CheckEdit chkPrintDates;
        private DevExpress.XtraTab.XtraTabPage tabPrognosis;
        private System.Windows.Forms.BindingSource bindSrcPrognosis;
        private DevExpress.XtraEditors.CheckEdit chkPrintCorrCost;
        private DevExpress.XtraEditors.CheckEdit chkA3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraTab.XtraTabPage tabResourcePrognose;
        private DevExpress.XtraGrid.Columns.GridColumn colPostPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedPostPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colAddition;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedCost;
    }
}
