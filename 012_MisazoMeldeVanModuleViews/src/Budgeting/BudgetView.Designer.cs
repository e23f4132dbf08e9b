using System.ComponentModel;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Module.Views.Budgeting
{
    partial class BudgetView
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(BudgetView));
            var editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            var appearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            budgetGridControl = new DevExpress.XtraGrid.GridControl();
            budgetBindingSource = new BindingSource(components);
            gridView1 = new Misazo.MeldeVan.Controls.GridView();
            colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnbDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryUnitComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            colPostCost = new DevExpress.XtraGrid.Columns.GridColumn();
            colMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            colContributionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colSequenceNr1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSequenceNr2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colWorkCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsAlternative = new DevExpress.XtraGrid.Columns.GridColumn();
            colContributionMarginPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalCoverPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            colPostID = new DevExpress.XtraGrid.Columns.GridColumn();
            colVATRate = new DevExpress.XtraGrid.Columns.GridColumn();
            colRoundingPrecision = new DevExpress.XtraGrid.Columns.GridColumn();
            colRoundingAppliedTo = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryRoundingLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colVATIncluded = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddedToTender = new DevExpress.XtraGrid.Columns.GridColumn();
            colHasTenderCalculations = new DevExpress.XtraGrid.Columns.GridColumn();
            colHasExternalNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            colHasInternalNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            colVATAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colWorkcodeStandardID = new DevExpress.XtraGrid.Columns.GridColumn();
            colCanBePriced = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnbCostGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsPriceLocked = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsOptional = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsInvoiced = new DevExpress.XtraGrid.Columns.GridColumn();
            colMarkupAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colRisk1Percent = new DevExpress.XtraGrid.Columns.GridColumn();
            colRisk2Percent = new DevExpress.XtraGrid.Columns.GridColumn();
            colRisk1Amount = new DevExpress.XtraGrid.Columns.GridColumn();
            colRisk2Amount = new DevExpress.XtraGrid.Columns.GridColumn();
            colProducedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colProducedPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colProducedPricePercent = new DevExpress.XtraGrid.Columns.GridColumn();
            colClosingMeasurementDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colInvoicedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colInvoicedPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colInvoicedPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrognosedPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrognosedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrognosedPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrognosedChange = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryTextIcon = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            toolTipController1 = new DevExpress.Utils.ToolTipController(components);
            tabControlProject = new DevExpress.XtraTab.XtraTabControl();
            tabPageText = new DevExpress.XtraTab.XtraTabPage();
            tabPageCalculations = new DevExpress.XtraTab.XtraTabPage();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            btnImport = new DevExpress.XtraBars.BarButtonItem();
            btnToExcel = new DevExpress.XtraBars.BarButtonItem();
            btnImportAma = new DevExpress.XtraBars.BarButtonItem();
            btnExportAma = new DevExpress.XtraBars.BarButtonItem();
            ProjectTools = new DevExpress.XtraBars.BarSubItem();
            ProjectTools_ResourceView = new DevExpress.XtraBars.BarButtonItem();
            expAutosearch = new DevExpress.XtraBars.BarButtonItem();
            ProjectTools_CostGroups = new DevExpress.XtraBars.BarButtonItem();
            ProjectTools_Revision = new DevExpress.XtraBars.BarButtonItem();
            barWorkCodes = new DevExpress.XtraBars.BarButtonItem();
            barButtonCheckBudget = new DevExpress.XtraBars.BarButtonItem();
            bbI_PostnrPlan = new DevExpress.XtraBars.BarButtonItem();
            CoverTools = new DevExpress.XtraBars.BarSubItem();
            CoverTools_PostCover = new DevExpress.XtraBars.BarButtonItem();
            CoverTools_ResourceCover = new DevExpress.XtraBars.BarButtonItem();
            CoverTools_AdjustPrice = new DevExpress.XtraBars.BarButtonItem();
            CoverTools_MarkupPercent = new DevExpress.XtraBars.BarButtonItem();
            ProjectTools_Rounding = new DevExpress.XtraBars.BarButtonItem();
            LockButton = new DevExpress.XtraBars.BarSubItem();
            fix_price = new DevExpress.XtraBars.BarCheckItem();
            lock_budget = new DevExpress.XtraBars.BarCheckItem();
            lock_description = new DevExpress.XtraBars.BarCheckItem();
            lock_cost = new DevExpress.XtraBars.BarCheckItem();
            barMenuLayouts = new DevExpress.XtraBars.BarSubItem();
            barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            menuCompleted = new DevExpress.XtraBars.BarSubItem();
            btnCompletedAll = new DevExpress.XtraBars.BarButtonItem();
            btnCompleted = new DevExpress.XtraBars.BarButtonItem();
            btnNotCompleted = new DevExpress.XtraBars.BarButtonItem();
            btnMarkCompleted = new DevExpress.XtraBars.BarButtonItem();
            btnUnmarkCompleted = new DevExpress.XtraBars.BarButtonItem();
            menuIsActive = new DevExpress.XtraBars.BarSubItem();
            btnActiveAll = new DevExpress.XtraBars.BarButtonItem();
            btnActive = new DevExpress.XtraBars.BarButtonItem();
            btnNotActive = new DevExpress.XtraBars.BarButtonItem();
            btnMarkActive = new DevExpress.XtraBars.BarButtonItem();
            btnUnmarkActive = new DevExpress.XtraBars.BarButtonItem();
            btnGeminiConnected = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
            hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
            panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel3 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            dockPanel2 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            dockPanel4 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel4_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            cutItem3 = new DevExpress.XtraRichEdit.UI.CutItem();
            paragraphBar4 = new DevExpress.XtraRichEdit.UI.ParagraphBar();
            ((ISupportInitialize)splitContainerControl1).BeginInit();
            ((ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((ISupportInitialize)budgetGridControl).BeginInit();
            ((ISupportInitialize)budgetBindingSource).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)repositoryUnitComboBox).BeginInit();
            ((ISupportInitialize)repositoryRoundingLookUp).BeginInit();
            ((ISupportInitialize)repositoryTextIcon).BeginInit();
            ((ISupportInitialize)tabControlProject).BeginInit();
            tabControlProject.SuspendLayout();
            ((ISupportInitialize)barManager1).BeginInit();
            ((ISupportInitialize)dockManager1).BeginInit();
            hideContainerLeft.SuspendLayout();
            panelContainer1.SuspendLayout();
            dockPanel3.SuspendLayout();
            dockPanel1.SuspendLayout();
            dockPanel2.SuspendLayout();
            dockPanel4.SuspendLayout();
            ((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            SuspendLayout();
            resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(budgetGridControl);
            resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(tabControlProject);
            resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            splitContainerControl1.SplitterPosition = 241;
            // 
            // budgetGridControl
            // 
            budgetGridControl.AllowDrop = true;
            budgetGridControl.DataSource = budgetBindingSource;
            resources.ApplyResources(budgetGridControl, "budgetGridControl");
            // 
            // budgetGridControl.EmbeddedNavigator
            // 
            budgetGridControl.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)resources.GetObject("budgetGridControl.EmbeddedNavigator.Margin"));
            budgetGridControl.MainView = gridView1;
            budgetGridControl.Name = "budgetGridControl";
            budgetGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryUnitComboBox, repositoryTextIcon, repositoryRoundingLookUp });
            budgetGridControl.ShowOnlyPredefinedDetails = true;
            budgetGridControl.TabStop = false;
            budgetGridControl.ToolTipController = toolTipController1;
            budgetGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // budgetBindingSource
            // 
            budgetBindingSource.DataSource = typeof(Domain.Entities.Budget);
            // 
            // gridView1
            // 
            gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colPostNr, colUnbDescription, colQuantity, colUnit, colUnitCost, colPostCost, colMarkupPercent, colContributionMargin, colUnitPrice, colPostPrice, colSequenceNr1, colSequenceNr2, colWorkCode, colIsAlternative, colContributionMarginPercent, colTotalCoverPercent, colIsCompleted, colPostID, colVATRate, colRoundingPrecision, colRoundingAppliedTo, colVATIncluded, colAddedToTender, colHasTenderCalculations, colHasExternalNotes, colHasInternalNotes, colVATAmount, colWorkcodeStandardID, colCanBePriced, colUnbCostGroup, colIsPriceLocked, colIsOptional, colIsInvoiced, colMarkupAmount, colRisk1Percent, colRisk2Percent, colRisk1Amount, colRisk2Amount, colProducedQuantity, colProducedPrice, colProducedPricePercent, colClosingMeasurementDate, colInvoicedQuantity, colInvoicedPrice, colInvoicedPercent, colPrognosedPercent, colPrognosedQuantity, colPrognosedPrice, colPrognosedChange });
            gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(556, 237, 208, 473);
            gridView1.GridControl = budgetGridControl;
            gridView1.Name = "gridView1";
            resources.ApplyResources(gridView1, "gridView1");
            gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            gridView1.OptionsDetail.EnableMasterViewMode = false;
            gridView1.OptionsDetail.ShowDetailTabs = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView1.OptionsView.ShowFooter = true;
            gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colPostNr, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // colPostNr
            // 
            resources.ApplyResources(colPostNr, "colPostNr");
            colPostNr.FieldName = "PostNr";
            colPostNr.MinWidth = 60;
            colPostNr.Name = "colPostNr";
            colPostNr.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            colPostNr.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPostNr.Summary"), resources.GetString("colPostNr.Summary1"), resources.GetString("colPostNr.Summary2")) });
            // 
            // colUnbDescription
            // 
            resources.ApplyResources(colUnbDescription, "colUnbDescription");
            colUnbDescription.FieldName = "UnbDescription";
            colUnbDescription.Name = "colUnbDescription";
            colUnbDescription.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // colQuantity
            // 
            colQuantity.AppearanceCell.Options.UseTextOptions = true;
            colQuantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colQuantity, "colQuantity");
            colQuantity.DisplayFormat.FormatString = "n2";
            colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQuantity.FieldName = "Quantity";
            colQuantity.GroupFormat.FormatString = "n2";
            colQuantity.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQuantity.MinWidth = 60;
            colQuantity.Name = "colQuantity";
            colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colQuantity.Summary"), resources.GetString("colQuantity.Summary1"), resources.GetString("colQuantity.Summary2"), resources.GetString("colQuantity.Summary3")) });
            // 
            // colUnit
            // 
            resources.ApplyResources(colUnit, "colUnit");
            colUnit.ColumnEdit = repositoryUnitComboBox;
            colUnit.FieldName = "UnitName";
            colUnit.MinWidth = 60;
            colUnit.Name = "colUnit";
            // 
            // repositoryUnitComboBox
            // 
            resources.ApplyResources(repositoryUnitComboBox, "repositoryUnitComboBox");
            repositoryUnitComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryUnitComboBox.Buttons")) });
            repositoryUnitComboBox.Name = "repositoryUnitComboBox";
            // 
            // colUnitCost
            // 
            colUnitCost.AppearanceCell.Options.UseTextOptions = true;
            colUnitCost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colUnitCost, "colUnitCost");
            colUnitCost.DisplayFormat.FormatString = "n2";
            colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colUnitCost.FieldName = "UnitCost";
            colUnitCost.MinWidth = 80;
            colUnitCost.Name = "colUnitCost";
            // 
            // colPostCost
            // 
            colPostCost.AppearanceCell.Options.UseTextOptions = true;
            colPostCost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colPostCost, "colPostCost");
            colPostCost.DisplayFormat.FormatString = "n2";
            colPostCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPostCost.FieldName = "PostCost";
            colPostCost.GroupFormat.FormatString = "n2";
            colPostCost.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPostCost.MinWidth = 80;
            colPostCost.Name = "colPostCost";
            colPostCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPostCost.Summary"), resources.GetString("colPostCost.Summary1"), resources.GetString("colPostCost.Summary2"), resources.GetString("colPostCost.Summary3")) });
            // 
            // colMarkupPercent
            // 
            colMarkupPercent.AppearanceCell.Options.UseTextOptions = true;
            colMarkupPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colMarkupPercent, "colMarkupPercent");
            colMarkupPercent.DisplayFormat.FormatString = "n2";
            colMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colMarkupPercent.FieldName = "MarkupPercent";
            colMarkupPercent.GroupFormat.FormatString = "n2";
            colMarkupPercent.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colMarkupPercent.MinWidth = 60;
            colMarkupPercent.Name = "colMarkupPercent";
            colMarkupPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colMarkupPercent.Summary"), resources.GetString("colMarkupPercent.Summary1"), resources.GetString("colMarkupPercent.Summary2"), resources.GetString("colMarkupPercent.Summary3")) });
            // 
            // colContributionMargin
            // 
            colContributionMargin.AppearanceCell.Options.UseTextOptions = true;
            colContributionMargin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colContributionMargin, "colContributionMargin");
            colContributionMargin.DisplayFormat.FormatString = "n2";
            colContributionMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colContributionMargin.FieldName = "ContributionMargin";
            colContributionMargin.GroupFormat.FormatString = "n2";
            colContributionMargin.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colContributionMargin.MinWidth = 60;
            colContributionMargin.Name = "colContributionMargin";
            colContributionMargin.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colContributionMargin.Summary"), resources.GetString("colContributionMargin.Summary1"), resources.GetString("colContributionMargin.Summary2"), resources.GetString("colContributionMargin.Summary3")) });
            // 
            // colUnitPrice
            // 
            colUnitPrice.AppearanceCell.Options.UseTextOptions = true;
            colUnitPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colUnitPrice, "colUnitPrice");
            colUnitPrice.DisplayFormat.FormatString = "n2";
            colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUnitPrice.FieldName = "UnitPrice";
            colUnitPrice.MinWidth = 80;
            colUnitPrice.Name = "colUnitPrice";
            // 
            // colPostPrice
            // 
            colPostPrice.AppearanceCell.Options.UseTextOptions = true;
            colPostPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colPostPrice, "colPostPrice");
            colPostPrice.DisplayFormat.FormatString = "n2";
            colPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPostPrice.FieldName = "PostPrice";
            colPostPrice.MinWidth = 80;
            colPostPrice.Name = "colPostPrice";
            colPostPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPostPrice.Summary"), resources.GetString("colPostPrice.Summary1"), resources.GetString("colPostPrice.Summary2"), resources.GetString("colPostPrice.Summary3")) });
            // 
            // colSequenceNr1
            // 
            resources.ApplyResources(colSequenceNr1, "colSequenceNr1");
            colSequenceNr1.FieldName = "SequenceNr1";
            colSequenceNr1.Name = "colSequenceNr1";
            // 
            // colSequenceNr2
            // 
            resources.ApplyResources(colSequenceNr2, "colSequenceNr2");
            colSequenceNr2.FieldName = "SequenceNr2";
            colSequenceNr2.Name = "colSequenceNr2";
            // 
            // colWorkCode
            // 
            resources.ApplyResources(colWorkCode, "colWorkCode");
            colWorkCode.FieldName = "WorkCode";
            colWorkCode.MinWidth = 60;
            colWorkCode.Name = "colWorkCode";
            // 
            // colIsAlternative
            // 
            resources.ApplyResources(colIsAlternative, "colIsAlternative");
            colIsAlternative.FieldName = "IsAlternative";
            colIsAlternative.Name = "colIsAlternative";
            // 
            // colContributionMarginPercent
            // 
            colContributionMarginPercent.AppearanceCell.Options.UseTextOptions = true;
            colContributionMarginPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colContributionMarginPercent, "colContributionMarginPercent");
            colContributionMarginPercent.DisplayFormat.FormatString = "n2";
            colContributionMarginPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colContributionMarginPercent.FieldName = "ContributionMarginPercent";
            colContributionMarginPercent.GroupFormat.FormatString = "0,0000";
            colContributionMarginPercent.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colContributionMarginPercent.Name = "colContributionMarginPercent";
            colContributionMarginPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colContributionMarginPercent.Summary"), resources.GetString("colContributionMarginPercent.Summary1"), resources.GetString("colContributionMarginPercent.Summary2"), resources.GetString("colContributionMarginPercent.Summary3")) });
            // 
            // colTotalCoverPercent
            // 
            colTotalCoverPercent.AppearanceCell.Options.UseTextOptions = true;
            colTotalCoverPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colTotalCoverPercent, "colTotalCoverPercent");
            colTotalCoverPercent.DisplayFormat.FormatString = "n2";
            colTotalCoverPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotalCoverPercent.FieldName = "TotalCoverPercent";
            colTotalCoverPercent.MinWidth = 60;
            colTotalCoverPercent.Name = "colTotalCoverPercent";
            colTotalCoverPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colTotalCoverPercent.Summary"), resources.GetString("colTotalCoverPercent.Summary1"), resources.GetString("colTotalCoverPercent.Summary2"), resources.GetString("colTotalCoverPercent.Summary3")) });
            // 
            // colIsCompleted
            // 
            resources.ApplyResources(colIsCompleted, "colIsCompleted");
            colIsCompleted.FieldName = "IsCompleted";
            colIsCompleted.Name = "colIsCompleted";
            // 
            // colPostID
            // 
            colPostID.AppearanceCell.Options.UseTextOptions = true;
            colPostID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colPostID, "colPostID");
            colPostID.FieldName = "PostId";
            colPostID.Name = "colPostID";
            // 
            // colVATRate
            // 
            colVATRate.AppearanceCell.Options.UseTextOptions = true;
            colVATRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colVATRate, "colVATRate");
            colVATRate.DisplayFormat.FormatString = "n0";
            colVATRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colVATRate.FieldName = "VatRate";
            colVATRate.Name = "colVATRate";
            colVATRate.OptionsColumn.AllowEdit = false;
            colVATRate.OptionsColumn.ReadOnly = true;
            // 
            // colRoundingPrecision
            // 
            colRoundingPrecision.AppearanceCell.Options.UseTextOptions = true;
            colRoundingPrecision.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colRoundingPrecision, "colRoundingPrecision");
            colRoundingPrecision.DisplayFormat.FormatString = "n2";
            colRoundingPrecision.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRoundingPrecision.FieldName = "RoundingPrecision";
            colRoundingPrecision.Name = "colRoundingPrecision";
            // 
            // colRoundingAppliedTo
            // 
            resources.ApplyResources(colRoundingAppliedTo, "colRoundingAppliedTo");
            colRoundingAppliedTo.ColumnEdit = repositoryRoundingLookUp;
            colRoundingAppliedTo.FieldName = "RoundingAppliedTo";
            colRoundingAppliedTo.Name = "colRoundingAppliedTo";
            // 
            // repositoryRoundingLookUp
            // 
            resources.ApplyResources(repositoryRoundingLookUp, "repositoryRoundingLookUp");
            repositoryRoundingLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryRoundingLookUp.Buttons")) });
            repositoryRoundingLookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryRoundingLookUp.Columns"), resources.GetString("repositoryRoundingLookUp.Columns1")) });
            repositoryRoundingLookUp.DisplayMember = "Text";
            repositoryRoundingLookUp.Name = "repositoryRoundingLookUp";
            repositoryRoundingLookUp.ShowFooter = false;
            repositoryRoundingLookUp.ShowHeader = false;
            repositoryRoundingLookUp.ValueMember = "Value";
            // 
            // colVATIncluded
            // 
            colVATIncluded.AppearanceCell.Options.UseTextOptions = true;
            colVATIncluded.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colVATIncluded, "colVATIncluded");
            colVATIncluded.DisplayFormat.FormatString = "n2";
            colVATIncluded.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colVATIncluded.FieldName = "VatIncluded";
            colVATIncluded.Name = "colVATIncluded";
            colVATIncluded.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colVATIncluded.Summary"), resources.GetString("colVATIncluded.Summary1"), resources.GetString("colVATIncluded.Summary2"), resources.GetString("colVATIncluded.Summary3")) });
            // 
            // colAddedToTender
            // 
            resources.ApplyResources(colAddedToTender, "colAddedToTender");
            colAddedToTender.FieldName = "AddedToTender";
            colAddedToTender.Name = "colAddedToTender";
            colAddedToTender.OptionsColumn.AllowEdit = false;
            colAddedToTender.OptionsColumn.ReadOnly = true;
            colAddedToTender.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // colHasTenderCalculations
            // 
            resources.ApplyResources(colHasTenderCalculations, "colHasTenderCalculations");
            colHasTenderCalculations.FieldName = "HasTenderCalculations";
            colHasTenderCalculations.Name = "colHasTenderCalculations";
            colHasTenderCalculations.OptionsColumn.AllowEdit = false;
            colHasTenderCalculations.OptionsColumn.ReadOnly = true;
            colHasTenderCalculations.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // colHasExternalNotes
            // 
            resources.ApplyResources(colHasExternalNotes, "colHasExternalNotes");
            colHasExternalNotes.FieldName = "HasExternalNotes";
            colHasExternalNotes.Name = "colHasExternalNotes";
            colHasExternalNotes.OptionsColumn.AllowEdit = false;
            // 
            // colHasInternalNotes
            // 
            resources.ApplyResources(colHasInternalNotes, "colHasInternalNotes");
            colHasInternalNotes.FieldName = "HasInternalNotes";
            colHasInternalNotes.Name = "colHasInternalNotes";
            colHasInternalNotes.OptionsColumn.AllowEdit = false;
            // 
            // colVATAmount
            // 
            colVATAmount.AppearanceCell.Options.UseTextOptions = true;
            colVATAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(colVATAmount, "colVATAmount");
            colVATAmount.DisplayFormat.FormatString = "n2";
            colVATAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colVATAmount.FieldName = "VatAmount";
            colVATAmount.Name = "colVATAmount";
            colVATAmount.OptionsColumn.AllowEdit = false;
            colVATAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colVATAmount.Summary"), resources.GetString("colVATAmount.Summary1"), resources.GetString("colVATAmount.Summary2"), resources.GetString("colVATAmount.Summary3")) });
            // 
            // colWorkcodeStandardID
            // 
            resources.ApplyResources(colWorkcodeStandardID, "colWorkcodeStandardID");
            colWorkcodeStandardID.FieldName = "Standard";
            colWorkcodeStandardID.MinWidth = 60;
            colWorkcodeStandardID.Name = "colWorkcodeStandardID";
            colWorkcodeStandardID.OptionsColumn.AllowEdit = false;
            colWorkcodeStandardID.OptionsColumn.AllowFocus = false;
            // 
            // colCanBePriced
            // 
            resources.ApplyResources(colCanBePriced, "colCanBePriced");
            colCanBePriced.FieldName = "CanBePriced";
            colCanBePriced.Name = "colCanBePriced";
            // 
            // colUnbCostGroup
            // 
            resources.ApplyResources(colUnbCostGroup, "colUnbCostGroup");
            colUnbCostGroup.FieldName = "UnbCostGroup";
            colUnbCostGroup.Name = "colUnbCostGroup";
            colUnbCostGroup.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // colIsPriceLocked
            // 
            resources.ApplyResources(colIsPriceLocked, "colIsPriceLocked");
            colIsPriceLocked.FieldName = "IsPriceLocked";
            colIsPriceLocked.Name = "colIsPriceLocked";
            // 
            // colIsOptional
            // 
            resources.ApplyResources(colIsOptional, "colIsOptional");
            colIsOptional.FieldName = "IsOptional";
            colIsOptional.MinWidth = 40;
            colIsOptional.Name = "colIsOptional";
            // 
            // colIsInvoiced
            // 
            resources.ApplyResources(colIsInvoiced, "colIsInvoiced");
            colIsInvoiced.FieldName = "IsInvoiced";
            colIsInvoiced.Name = "colIsInvoiced";
            colIsInvoiced.OptionsColumn.AllowEdit = false;
            colIsInvoiced.OptionsColumn.ReadOnly = true;
            // 
            // colMarkupAmount
            // 
            resources.ApplyResources(colMarkupAmount, "colMarkupAmount");
            colMarkupAmount.DisplayFormat.FormatString = "n2";
            colMarkupAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colMarkupAmount.FieldName = "MarkupAmount";
            colMarkupAmount.MinWidth = 60;
            colMarkupAmount.Name = "colMarkupAmount";
            colMarkupAmount.OptionsColumn.AllowEdit = false;
            colMarkupAmount.OptionsColumn.ReadOnly = true;
            colMarkupAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colMarkupAmount.Summary"), resources.GetString("colMarkupAmount.Summary1"), resources.GetString("colMarkupAmount.Summary2"), resources.GetString("colMarkupAmount.Summary3")) });
            // 
            // colRisk1Percent
            // 
            resources.ApplyResources(colRisk1Percent, "colRisk1Percent");
            colRisk1Percent.DisplayFormat.FormatString = "n2";
            colRisk1Percent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRisk1Percent.FieldName = "Risk1Percent";
            colRisk1Percent.MinWidth = 50;
            colRisk1Percent.Name = "colRisk1Percent";
            colRisk1Percent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colRisk1Percent.Summary"), resources.GetString("colRisk1Percent.Summary1"), resources.GetString("colRisk1Percent.Summary2"), resources.GetString("colRisk1Percent.Summary3")) });
            // 
            // colRisk2Percent
            // 
            resources.ApplyResources(colRisk2Percent, "colRisk2Percent");
            colRisk2Percent.DisplayFormat.FormatString = "n2";
            colRisk2Percent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRisk2Percent.FieldName = "Risk2Percent";
            colRisk2Percent.MinWidth = 50;
            colRisk2Percent.Name = "colRisk2Percent";
            colRisk2Percent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colRisk2Percent.Summary"), resources.GetString("colRisk2Percent.Summary1"), resources.GetString("colRisk2Percent.Summary2"), resources.GetString("colRisk2Percent.Summary3")) });
            // 
            // colRisk1Amount
            // 
            resources.ApplyResources(colRisk1Amount, "colRisk1Amount");
            colRisk1Amount.DisplayFormat.FormatString = "n2";
            colRisk1Amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRisk1Amount.FieldName = "Risk1Amount";
            colRisk1Amount.MinWidth = 50;
            colRisk1Amount.Name = "colRisk1Amount";
            colRisk1Amount.OptionsColumn.AllowEdit = false;
            colRisk1Amount.OptionsColumn.ReadOnly = true;
            colRisk1Amount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colRisk1Amount.Summary"), resources.GetString("colRisk1Amount.Summary1"), resources.GetString("colRisk1Amount.Summary2"), resources.GetString("colRisk1Amount.Summary3")) });
            // 
            // colRisk2Amount
            // 
            resources.ApplyResources(colRisk2Amount, "colRisk2Amount");
            colRisk2Amount.DisplayFormat.FormatString = "n2";
            colRisk2Amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRisk2Amount.FieldName = "Risk2Amount";
            colRisk2Amount.MinWidth = 50;
            colRisk2Amount.Name = "colRisk2Amount";
            colRisk2Amount.OptionsColumn.AllowEdit = false;
            colRisk2Amount.OptionsColumn.ReadOnly = true;
            colRisk2Amount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colRisk2Amount.Summary"), resources.GetString("colRisk2Amount.Summary1"), resources.GetString("colRisk2Amount.Summary2"), resources.GetString("colRisk2Amount.Summary3")) });
            // 
            // colProducedQuantity
            // 
            resources.ApplyResources(colProducedQuantity, "colProducedQuantity");
            colProducedQuantity.DisplayFormat.FormatString = "n2";
            colProducedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colProducedQuantity.FieldName = "ProducedQuantity";
            colProducedQuantity.MinWidth = 80;
            colProducedQuantity.Name = "colProducedQuantity";
            colProducedQuantity.OptionsColumn.AllowEdit = false;
            colProducedQuantity.OptionsColumn.ReadOnly = true;
            colProducedQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colProducedQuantity.Summary"), resources.GetString("colProducedQuantity.Summary1"), resources.GetString("colProducedQuantity.Summary2")) });
            // 
            // colProducedPrice
            // 
            resources.ApplyResources(colProducedPrice, "colProducedPrice");
            colProducedPrice.DisplayFormat.FormatString = "n2";
            colProducedPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colProducedPrice.FieldName = "ProducedPrice";
            colProducedPrice.MinWidth = 80;
            colProducedPrice.Name = "colProducedPrice";
            colProducedPrice.OptionsColumn.AllowEdit = false;
            colProducedPrice.OptionsColumn.ReadOnly = true;
            colProducedPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colProducedPrice.Summary"), resources.GetString("colProducedPrice.Summary1"), resources.GetString("colProducedPrice.Summary2")) });
            // 
            // colProducedPricePercent
            // 
            resources.ApplyResources(colProducedPricePercent, "colProducedPricePercent");
            colProducedPricePercent.DisplayFormat.FormatString = "n2";
            colProducedPricePercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colProducedPricePercent.FieldName = "ProducedPricePercent";
            colProducedPricePercent.MinWidth = 80;
            colProducedPricePercent.Name = "colProducedPricePercent";
            colProducedPricePercent.OptionsColumn.AllowEdit = false;
            colProducedPricePercent.OptionsColumn.ReadOnly = true;
            // 
            // colClosingMeasurementDate
            // 
            resources.ApplyResources(colClosingMeasurementDate, "colClosingMeasurementDate");
            colClosingMeasurementDate.DisplayFormat.FormatString = "d";
            colClosingMeasurementDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colClosingMeasurementDate.FieldName = "ClosingMeasurementDate";
            colClosingMeasurementDate.MinWidth = 80;
            colClosingMeasurementDate.Name = "colClosingMeasurementDate";
            colClosingMeasurementDate.OptionsColumn.AllowEdit = false;
            colClosingMeasurementDate.OptionsColumn.ReadOnly = true;
            // 
            // colInvoicedQuantity
            // 
            resources.ApplyResources(colInvoicedQuantity, "colInvoicedQuantity");
            colInvoicedQuantity.DisplayFormat.FormatString = "n2";
            colInvoicedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colInvoicedQuantity.FieldName = "InvoicedQuantity";
            colInvoicedQuantity.MinWidth = 80;
            colInvoicedQuantity.Name = "colInvoicedQuantity";
            colInvoicedQuantity.OptionsColumn.AllowEdit = false;
            colInvoicedQuantity.OptionsColumn.ReadOnly = true;
            colInvoicedQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colInvoicedQuantity.Summary"), resources.GetString("colInvoicedQuantity.Summary1"), resources.GetString("colInvoicedQuantity.Summary2")) });
            // 
            // colInvoicedPrice
            // 
            resources.ApplyResources(colInvoicedPrice, "colInvoicedPrice");
            colInvoicedPrice.DisplayFormat.FormatString = "n2";
            colInvoicedPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colInvoicedPrice.FieldName = "InvoicedPrice";
            colInvoicedPrice.MinWidth = 80;
            colInvoicedPrice.Name = "colInvoicedPrice";
            colInvoicedPrice.OptionsColumn.AllowEdit = false;
            colInvoicedPrice.OptionsColumn.ReadOnly = true;
            colInvoicedPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colInvoicedPrice.Summary"), resources.GetString("colInvoicedPrice.Summary1"), resources.GetString("colInvoicedPrice.Summary2")) });
            // 
            // colInvoicedPercent
            // 
            resources.ApplyResources(colInvoicedPercent, "colInvoicedPercent");
            colInvoicedPercent.DisplayFormat.FormatString = "n2";
            colInvoicedPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colInvoicedPercent.FieldName = "InvoicedPercent";
            colInvoicedPercent.MinWidth = 80;
            colInvoicedPercent.Name = "colInvoicedPercent";
            colInvoicedPercent.OptionsColumn.AllowEdit = false;
            colInvoicedPercent.OptionsColumn.ReadOnly = true;
            // 
            // colPrognosedPercent
            // 
            resources.ApplyResources(colPrognosedPercent, "colPrognosedPercent");
            colPrognosedPercent.DisplayFormat.FormatString = "n2";
            colPrognosedPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrognosedPercent.FieldName = "PrognosedPercent";
            colPrognosedPercent.MinWidth = 80;
            colPrognosedPercent.Name = "colPrognosedPercent";
            // 
            // colPrognosedQuantity
            // 
            resources.ApplyResources(colPrognosedQuantity, "colPrognosedQuantity");
            colPrognosedQuantity.DisplayFormat.FormatString = "n2";
            colPrognosedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrognosedQuantity.FieldName = "PrognosedQuantity";
            colPrognosedQuantity.MinWidth = 80;
            colPrognosedQuantity.Name = "colPrognosedQuantity";
            colPrognosedQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPrognosedQuantity.Summary"), resources.GetString("colPrognosedQuantity.Summary1"), resources.GetString("colPrognosedQuantity.Summary2")) });
            // 
            // colPrognosedPrice
            // 
            resources.ApplyResources(colPrognosedPrice, "colPrognosedPrice");
            colPrognosedPrice.DisplayFormat.FormatString = "n2";
            colPrognosedPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrognosedPrice.FieldName = "PrognosedPrice";
            colPrognosedPrice.MinWidth = 80;
            colPrognosedPrice.Name = "colPrognosedPrice";
            colPrognosedPrice.OptionsColumn.AllowEdit = false;
            colPrognosedPrice.OptionsColumn.ReadOnly = true;
            colPrognosedPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPrognosedPrice.Summary"), resources.GetString("colPrognosedPrice.Summary1"), resources.GetString("colPrognosedPrice.Summary2")) });
            // 
            // colPrognosedChange
            // 
            resources.ApplyResources(colPrognosedChange, "colPrognosedChange");
            colPrognosedChange.DisplayFormat.FormatString = "n2";
            colPrognosedChange.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrognosedChange.FieldName = "PrognosedChange";
            colPrognosedChange.MinWidth = 80;
            colPrognosedChange.Name = "colPrognosedChange";
            colPrognosedChange.OptionsColumn.AllowEdit = false;
            colPrognosedChange.OptionsColumn.ReadOnly = true;
            colPrognosedChange.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPrognosedChange.Summary"), resources.GetString("colPrognosedChange.Summary1"), resources.GetString("colPrognosedChange.Summary2")) });
            // 
            // repositoryTextIcon
            // 
            resources.ApplyResources(repositoryTextIcon, "repositoryTextIcon");
            repositoryTextIcon.ContextImageOptions.Image = ((System.Drawing.Image)resources.GetObject("repositoryTextIcon.ContextImageOptions.Image"));
            repositoryTextIcon.Name = "repositoryTextIcon";
            // 
            // toolTipController1
            // 
            toolTipController1.AutoPopDelay = 500000;
            toolTipController1.GetActiveObjectInfo += ToolTipController1_GetActiveObjectInfo;
            // 
            // editorButtonImageOptions2
            // 
            resources.ApplyResources(editorButtonImageOptions2, "editorButtonImageOptions2");
            // 
            // tabControlProject
            // 
            tabControlProject.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] { new DevExpress.XtraTab.Buttons.CustomHeaderButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("tabControlProject.CustomHeaderButtons"), resources.GetString("tabControlProject.CustomHeaderButtons1"), (int)resources.GetObject("tabControlProject.CustomHeaderButtons2"), (bool)resources.GetObject("tabControlProject.CustomHeaderButtons3"), (bool)resources.GetObject("tabControlProject.CustomHeaderButtons4"), editorButtonImageOptions2, appearanceObject1, resources.GetString("tabControlProject.CustomHeaderButtons5"), resources.GetString("tabControlProject.CustomHeaderButtons6"), (DevExpress.Utils.SuperToolTip)resources.GetObject("tabControlProject.CustomHeaderButtons7")) });
            resources.ApplyResources(tabControlProject, "tabControlProject");
            tabControlProject.Name = "tabControlProject";
            tabControlProject.SelectedTabPage = tabPageText;
            tabControlProject.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPageText, tabPageCalculations });
            tabControlProject.CustomHeaderButtonClick += tabControlProject_CustomHeaderButtonClick;
            // 
            // tabPageText
            // 
            tabPageText.Name = "tabPageText";
            resources.ApplyResources(tabPageText, "tabPageText");
            // 
            // tabPageCalculations
            // 
            tabPageCalculations.Name = "tabPageCalculations";
            resources.ApplyResources(tabPageCalculations, "tabPageCalculations");
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.HideBarsWhenMerging = false;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItem2, ProjectTools, ProjectTools_ResourceView, ProjectTools_CostGroups, ProjectTools_Rounding, ProjectTools_Revision, CoverTools, CoverTools_PostCover, CoverTools_ResourceCover, CoverTools_AdjustPrice, CoverTools_MarkupPercent, LockButton, lock_cost, barButtonItem8, barButtonItem6, barButtonItem7, barWorkCodes, btnToExcel, barMenuLayouts, barButtonItem13, expAutosearch, barButtonCheckBudget, lock_budget, lock_description, fix_price, bbI_PostnrPlan, btnImport, menuCompleted, btnCompleted, btnNotCompleted, btnMarkCompleted, btnUnmarkCompleted, btnCompletedAll, barSubItem1, btnGeminiConnected, btnImportAma, btnExportAma, menuIsActive, btnActiveAll, btnActive, btnNotActive, btnMarkActive, btnUnmarkActive });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 362;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.HideWhenMerging = DevExpress.Utils.DefaultBoolean.False;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barButtonItem2, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(barSubItem1), new DevExpress.XtraBars.LinkPersistInfo(ProjectTools), new DevExpress.XtraBars.LinkPersistInfo(CoverTools), new DevExpress.XtraBars.LinkPersistInfo(LockButton), new DevExpress.XtraBars.LinkPersistInfo(barMenuLayouts), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem13), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem8), new DevExpress.XtraBars.LinkPersistInfo(menuCompleted), new DevExpress.XtraBars.LinkPersistInfo(menuIsActive), new DevExpress.XtraBars.LinkPersistInfo(btnGeminiConnected) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(bar2, "bar2");
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(barButtonItem2, "barButtonItem2");
            barButtonItem2.Id = 2;
            barButtonItem2.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("barButtonItem2.ImageOptions.Image"));
            barButtonItem2.Name = "barButtonItem2";
            barButtonItem2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            barButtonItem2.ItemClick += barButtonItem2_ItemClick;
            // 
            // barSubItem1
            // 
            resources.ApplyResources(barSubItem1, "barSubItem1");
            barSubItem1.Id = 352;
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem7), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem6), new DevExpress.XtraBars.LinkPersistInfo(btnImport), new DevExpress.XtraBars.LinkPersistInfo(btnToExcel), new DevExpress.XtraBars.LinkPersistInfo(btnImportAma), new DevExpress.XtraBars.LinkPersistInfo(btnExportAma) });
            barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem7
            // 
            resources.ApplyResources(barButtonItem7, "barButtonItem7");
            barButtonItem7.Id = 316;
            barButtonItem7.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("barButtonItem7.ImageOptions.Image"));
            barButtonItem7.Name = "barButtonItem7";
            // 
            // barButtonItem6
            // 
            resources.ApplyResources(barButtonItem6, "barButtonItem6");
            barButtonItem6.Id = 315;
            barButtonItem6.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("barButtonItem6.ImageOptions.Image"));
            barButtonItem6.Name = "barButtonItem6";
            barButtonItem6.ItemClick += barButtonItem7_ItemClick;
            // 
            // btnImport
            // 
            resources.ApplyResources(btnImport, "btnImport");
            btnImport.Id = 339;
            btnImport.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("btnImport.ImageOptions.Image"));
            btnImport.Name = "btnImport";
            btnImport.ItemClick += btnImport_ItemClick;
            // 
            // btnToExcel
            // 
            resources.ApplyResources(btnToExcel, "btnToExcel");
            btnToExcel.Id = 321;
            btnToExcel.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("btnToExcel.ImageOptions.Image"));
            btnToExcel.Name = "btnToExcel";
            btnToExcel.ItemClick += ToExcel_ItemClick;
            // 
            // btnImportAma
            // 
            resources.ApplyResources(btnImportAma, "btnImportAma");
            btnImportAma.Id = 354;
            btnImportAma.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("btnImportAma.ImageOptions.Image"));
            btnImportAma.Name = "btnImportAma";
            // 
            // btnExportAma
            // 
            resources.ApplyResources(btnExportAma, "btnExportAma");
            btnExportAma.Id = 355;
            btnExportAma.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("btnExportAma.ImageOptions.Image"));
            btnExportAma.Name = "btnExportAma";
            // 
            // ProjectTools
            // 
            resources.ApplyResources(ProjectTools, "ProjectTools");
            ProjectTools.Id = 14;
            ProjectTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(ProjectTools_ResourceView), new DevExpress.XtraBars.LinkPersistInfo(expAutosearch), new DevExpress.XtraBars.LinkPersistInfo(ProjectTools_CostGroups), new DevExpress.XtraBars.LinkPersistInfo(ProjectTools_Revision), new DevExpress.XtraBars.LinkPersistInfo(barWorkCodes), new DevExpress.XtraBars.LinkPersistInfo(barButtonCheckBudget), new DevExpress.XtraBars.LinkPersistInfo(bbI_PostnrPlan) });
            ProjectTools.Name = "ProjectTools";
            // 
            // ProjectTools_ResourceView
            // 
            resources.ApplyResources(ProjectTools_ResourceView, "ProjectTools_ResourceView");
            ProjectTools_ResourceView.Id = 15;
            ProjectTools_ResourceView.Name = "ProjectTools_ResourceView";
            // 
            // expAutosearch
            // 
            resources.ApplyResources(expAutosearch, "expAutosearch");
            expAutosearch.Id = 330;
            expAutosearch.Name = "expAutosearch";
            expAutosearch.ItemClick += expAutosearch_ItemClick;
            // 
            // ProjectTools_CostGroups
            // 
            resources.ApplyResources(ProjectTools_CostGroups, "ProjectTools_CostGroups");
            ProjectTools_CostGroups.Id = 18;
            ProjectTools_CostGroups.Name = "ProjectTools_CostGroups";
            // 
            // ProjectTools_Revision
            // 
            resources.ApplyResources(ProjectTools_Revision, "ProjectTools_Revision");
            ProjectTools_Revision.Id = 21;
            ProjectTools_Revision.Name = "ProjectTools_Revision";
            ProjectTools_Revision.ItemClick += ProjectTools_Revision_ItemClick_1;
            // 
            // barWorkCodes
            // 
            resources.ApplyResources(barWorkCodes, "barWorkCodes");
            barWorkCodes.Id = 320;
            barWorkCodes.Name = "barWorkCodes";
            // 
            // barButtonCheckBudget
            // 
            resources.ApplyResources(barButtonCheckBudget, "barButtonCheckBudget");
            barButtonCheckBudget.Id = 331;
            barButtonCheckBudget.Name = "barButtonCheckBudget";
            barButtonCheckBudget.ItemClick += barButtonCheckBudget_ItemClick;
            // 
            // bbI_PostnrPlan
            // 
            resources.ApplyResources(bbI_PostnrPlan, "bbI_PostnrPlan");
            bbI_PostnrPlan.Id = 337;
            bbI_PostnrPlan.Name = "bbI_PostnrPlan";
            // 
            // CoverTools
            // 
            resources.ApplyResources(CoverTools, "CoverTools");
            CoverTools.Id = 22;
            CoverTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(CoverTools_PostCover), new DevExpress.XtraBars.LinkPersistInfo(CoverTools_ResourceCover), new DevExpress.XtraBars.LinkPersistInfo(CoverTools_AdjustPrice), new DevExpress.XtraBars.LinkPersistInfo(CoverTools_MarkupPercent), new DevExpress.XtraBars.LinkPersistInfo(ProjectTools_Rounding) });
            CoverTools.Name = "CoverTools";
            // 
            // CoverTools_PostCover
            // 
            resources.ApplyResources(CoverTools_PostCover, "CoverTools_PostCover");
            CoverTools_PostCover.Id = 23;
            CoverTools_PostCover.Name = "CoverTools_PostCover";
            // 
            // CoverTools_ResourceCover
            // 
            resources.ApplyResources(CoverTools_ResourceCover, "CoverTools_ResourceCover");
            CoverTools_ResourceCover.Id = 24;
            CoverTools_ResourceCover.Name = "CoverTools_ResourceCover";
            // 
            // CoverTools_AdjustPrice
            // 
            resources.ApplyResources(CoverTools_AdjustPrice, "CoverTools_AdjustPrice");
            CoverTools_AdjustPrice.Id = 25;
            CoverTools_AdjustPrice.Name = "CoverTools_AdjustPrice";
            // 
            // CoverTools_MarkupPercent
            // 
            resources.ApplyResources(CoverTools_MarkupPercent, "CoverTools_MarkupPercent");
            CoverTools_MarkupPercent.Id = 26;
            CoverTools_MarkupPercent.Name = "CoverTools_MarkupPercent";
            // 
            // ProjectTools_Rounding
            // 
            resources.ApplyResources(ProjectTools_Rounding, "ProjectTools_Rounding");
            ProjectTools_Rounding.Id = 19;
            ProjectTools_Rounding.Name = "ProjectTools_Rounding";
            // 
            // LockButton
            // 
            resources.ApplyResources(LockButton, "LockButton");
            LockButton.Id = 32;
            LockButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(fix_price), new DevExpress.XtraBars.LinkPersistInfo(lock_budget), new DevExpress.XtraBars.LinkPersistInfo(lock_description), new DevExpress.XtraBars.LinkPersistInfo(lock_cost) });
            LockButton.Name = "LockButton";
            // 
            // fix_price
            // 
            resources.ApplyResources(fix_price, "fix_price");
            fix_price.Id = 336;
            fix_price.Name = "fix_price";
            // 
            // lock_budget
            // 
            resources.ApplyResources(lock_budget, "lock_budget");
            lock_budget.Id = 334;
            lock_budget.Name = "lock_budget";
            // 
            // lock_description
            // 
            resources.ApplyResources(lock_description, "lock_description");
            lock_description.Id = 335;
            lock_description.Name = "lock_description";
            // 
            // lock_cost
            // 
            resources.ApplyResources(lock_cost, "lock_cost");
            lock_cost.Id = 293;
            lock_cost.Name = "lock_cost";
            // 
            // barMenuLayouts
            // 
            resources.ApplyResources(barMenuLayouts, "barMenuLayouts");
            barMenuLayouts.Id = 322;
            barMenuLayouts.Name = "barMenuLayouts";
            // 
            // barButtonItem13
            // 
            resources.ApplyResources(barButtonItem13, "barButtonItem13");
            barButtonItem13.Id = 325;
            barButtonItem13.Name = "barButtonItem13";
            barButtonItem13.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem13.ItemClick += barButtonItem13_ItemClick;
            // 
            // barButtonItem8
            // 
            barButtonItem8.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(barButtonItem8, "barButtonItem8");
            barButtonItem8.Id = 311;
            barButtonItem8.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("barButtonItem8.ImageOptions.Image"));
            barButtonItem8.Name = "barButtonItem8";
            barButtonItem8.ItemClick += barButtonItem8_ItemClick;
            // 
            // menuCompleted
            // 
            resources.ApplyResources(menuCompleted, "menuCompleted");
            menuCompleted.Id = 344;
            menuCompleted.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnCompletedAll), new DevExpress.XtraBars.LinkPersistInfo(btnCompleted), new DevExpress.XtraBars.LinkPersistInfo(btnNotCompleted), new DevExpress.XtraBars.LinkPersistInfo(btnMarkCompleted, true), new DevExpress.XtraBars.LinkPersistInfo(btnUnmarkCompleted) });
            menuCompleted.Name = "menuCompleted";
            // 
            // btnCompletedAll
            // 
            btnCompletedAll.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(btnCompletedAll, "btnCompletedAll");
            btnCompletedAll.Down = true;
            btnCompletedAll.GroupIndex = 9;
            btnCompletedAll.Id = 350;
            btnCompletedAll.Name = "btnCompletedAll";
            // 
            // btnCompleted
            // 
            btnCompleted.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(btnCompleted, "btnCompleted");
            btnCompleted.GroupIndex = 9;
            btnCompleted.Id = 346;
            btnCompleted.Name = "btnCompleted";
            // 
            // btnNotCompleted
            // 
            btnNotCompleted.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(btnNotCompleted, "btnNotCompleted");
            btnNotCompleted.GroupIndex = 9;
            btnNotCompleted.Id = 347;
            btnNotCompleted.Name = "btnNotCompleted";
            // 
            // btnMarkCompleted
            // 
            resources.ApplyResources(btnMarkCompleted, "btnMarkCompleted");
            btnMarkCompleted.Id = 348;
            btnMarkCompleted.Name = "btnMarkCompleted";
            // 
            // btnUnmarkCompleted
            // 
            resources.ApplyResources(btnUnmarkCompleted, "btnUnmarkCompleted");
            btnUnmarkCompleted.Id = 349;
            btnUnmarkCompleted.Name = "btnUnmarkCompleted";
            // 
            // menuIsActive
            // 
            resources.ApplyResources(menuIsActive, "menuIsActive");
            menuIsActive.Id = 356;
            menuIsActive.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnActiveAll), new DevExpress.XtraBars.LinkPersistInfo(btnActive), new DevExpress.XtraBars.LinkPersistInfo(btnNotActive), new DevExpress.XtraBars.LinkPersistInfo(btnMarkActive, true), new DevExpress.XtraBars.LinkPersistInfo(btnUnmarkActive) });
            menuIsActive.Name = "menuIsActive";
            // 
            // btnActiveAll
            // 
            btnActiveAll.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(btnActiveAll, "btnActiveAll");
            btnActiveAll.GroupIndex = 10;
            btnActiveAll.Id = 357;
            btnActiveAll.Name = "btnActiveAll";
            // 
            // btnActive
            // 
            btnActive.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(btnActive, "btnActive");
            btnActive.Down = true;
            btnActive.GroupIndex = 10;
            btnActive.Id = 358;
            btnActive.Name = "btnActive";
            // 
            // btnNotActive
            // 
            btnNotActive.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(btnNotActive, "btnNotActive");
            btnNotActive.GroupIndex = 10;
            btnNotActive.Id = 359;
            btnNotActive.Name = "btnNotActive";
            // 
            // btnMarkActive
            // 
            resources.ApplyResources(btnMarkActive, "btnMarkActive");
            btnMarkActive.Id = 360;
            btnMarkActive.Name = "btnMarkActive";
            // 
            // btnUnmarkActive
            // 
            resources.ApplyResources(btnUnmarkActive, "btnUnmarkActive");
            btnUnmarkActive.Id = 361;
            btnUnmarkActive.Name = "btnUnmarkActive";
            // 
            // btnGeminiConnected
            // 
            resources.ApplyResources(btnGeminiConnected, "btnGeminiConnected");
            btnGeminiConnected.Id = 353;
            btnGeminiConnected.Name = "btnGeminiConnected";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager1;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager1;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager1;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager1;
            // 
            // dockManager1
            // 
            dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] { hideContainerLeft });
            dockManager1.Form = this;
            dockManager1.MenuManager = barManager1;
            dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl" });
            // 
            // hideContainerLeft
            // 
            hideContainerLeft.BackColor = System.Drawing.Color.FromArgb(((int)((byte)240)), ((int)((byte)240)), ((int)((byte)240)));
            hideContainerLeft.Controls.Add(panelContainer1);
            resources.ApplyResources(hideContainerLeft, "hideContainerLeft");
            hideContainerLeft.Name = "hideContainerLeft";
            // 
            // panelContainer1
            // 
            panelContainer1.ActiveChild = dockPanel2;
            panelContainer1.Controls.Add(dockPanel1);
            panelContainer1.Controls.Add(dockPanel2);
            panelContainer1.Controls.Add(dockPanel3);
            panelContainer1.Controls.Add(dockPanel4);
            panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            panelContainer1.ID = new System.Guid("d2465cda-8b52-4554-9bb6-011df381fc5a");
            resources.ApplyResources(panelContainer1, "panelContainer1");
            panelContainer1.Name = "panelContainer1";
            panelContainer1.OriginalSize = new System.Drawing.Size(295, 200);
            panelContainer1.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            panelContainer1.SavedIndex = 0;
            panelContainer1.Tabbed = true;
            panelContainer1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel3
            // 
            dockPanel3.Controls.Add(dockPanel3_Container);
            dockPanel3.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dockPanel3.ID = new System.Guid("d77c7f27-31e6-40e5-a2e8-e32095b709f2");
            resources.ApplyResources(dockPanel3, "dockPanel3");
            dockPanel3.Name = "dockPanel3";
            dockPanel3.Options.ShowCloseButton = false;
            dockPanel3.Options.ShowMaximizeButton = false;
            dockPanel3.OriginalSize = new System.Drawing.Size(288, 453);
            // 
            // dockPanel3_Container
            // 
            resources.ApplyResources(dockPanel3_Container, "dockPanel3_Container");
            dockPanel3_Container.Name = "dockPanel3_Container";
            // 
            // dockPanel1
            // 
            dockPanel1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)((byte)235)), ((int)((byte)236)), ((int)((byte)239)));
            dockPanel1.Appearance.Options.UseBackColor = true;
            dockPanel1.Controls.Add(dockPanel1_Container);
            dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dockPanel1.ID = new System.Guid("ba50d7d4-18aa-4f96-976b-ca422b13893b");
            resources.ApplyResources(dockPanel1, "dockPanel1");
            dockPanel1.Name = "dockPanel1";
            dockPanel1.Options.ShowCloseButton = false;
            dockPanel1.Options.ShowMaximizeButton = false;
            dockPanel1.OriginalSize = new System.Drawing.Size(288, 453);
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
            dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // dockPanel2
            // 
            dockPanel2.Controls.Add(dockPanel2_Container);
            dockPanel2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            dockPanel2.ID = new System.Guid("bbd8b6e1-0315-4c18-9e38-0546db8e5e3b");
            resources.ApplyResources(dockPanel2, "dockPanel2");
            dockPanel2.Name = "dockPanel2";
            dockPanel2.Options.ShowCloseButton = false;
            dockPanel2.Options.ShowMaximizeButton = false;
            dockPanel2.OriginalSize = new System.Drawing.Size(288, 453);
            // 
            // dockPanel2_Container
            // 
            resources.ApplyResources(dockPanel2_Container, "dockPanel2_Container");
            dockPanel2_Container.Name = "dockPanel2_Container";
            // 
            // dockPanel4
            // 
            dockPanel4.Controls.Add(dockPanel4_Container);
            dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dockPanel4.ID = new System.Guid("9fae28e8-c660-4d46-ba78-8a8ca2edd7c1");
            resources.ApplyResources(dockPanel4, "dockPanel4");
            dockPanel4.Name = "dockPanel4";
            dockPanel4.Options.ShowCloseButton = false;
            dockPanel4.Options.ShowMaximizeButton = false;
            dockPanel4.OriginalSize = new System.Drawing.Size(200, 482);
            // 
            // dockPanel4_Container
            // 
            resources.ApplyResources(dockPanel4_Container, "dockPanel4_Container");
            dockPanel4_Container.Name = "dockPanel4_Container";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // cutItem3
            // 
            cutItem3.Id = 53;
            cutItem3.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("cutItem3.ImageOptions.Image"));
            cutItem3.ImageOptions.LargeImage = ((System.Drawing.Image)resources.GetObject("cutItem3.ImageOptions.LargeImage"));
            cutItem3.Name = "cutItem3";
            // 
            // paragraphBar4
            // 
            paragraphBar4.BarName = "";
            paragraphBar4.DockCol = 0;
            paragraphBar4.DockRow = 5;
            paragraphBar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            resources.ApplyResources(paragraphBar4, "paragraphBar4");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainerControl1);
            Controls.Add(hideContainerLeft);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "BudgetView";
            ((ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((ISupportInitialize)budgetGridControl).EndInit();
            ((ISupportInitialize)budgetBindingSource).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)repositoryUnitComboBox).EndInit();
            ((ISupportInitialize)repositoryRoundingLookUp).EndInit();
            ((ISupportInitialize)repositoryTextIcon).EndInit();
            ((ISupportInitialize)tabControlProject).EndInit();
            tabControlProject.ResumeLayout(false);
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)dockManager1).EndInit();
            hideContainerLeft.ResumeLayout(false);
            panelContainer1.ResumeLayout(false);
            dockPanel3.ResumeLayout(false);
            dockPanel1.ResumeLayout(false);
            dockPanel2.ResumeLayout(false);
            dockPanel4.ResumeLayout(false);
            ((ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
