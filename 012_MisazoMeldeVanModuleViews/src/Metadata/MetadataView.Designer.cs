using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Metadata
{
    public partial class MetadataView : UserControlWithProgressBar, IMetadataView
    {
        /// <summary>
        /// Budget fields bind to bindSrcBudgetSummary and write back on validation; project fields
        /// mostly on change.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(MetadataView));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            layoutProjectInfo = new DevExpress.XtraLayout.LayoutControl();
            dateOfferDeadline = new DevExpress.XtraEditors.DateEdit();
            bindSrcProject = new System.Windows.Forms.BindingSource(components);
            txtSentBy = new DevExpress.XtraEditors.TextEdit();
            editContractType = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcContractType = new System.Windows.Forms.BindingSource(components);
            lookUpCustomerPerson = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcCustomerContactPerson = new Misazo.MeldeVan.Controls.BindingSourceEx(components);
            gridControl2 = new DevExpress.XtraGrid.GridControl();
            bindSrcBudgetIncomeSummary = new System.Windows.Forms.BindingSource(components);
            bandedGridView1 = new Misazo.MeldeVan.Controls.BandedGridView();
            gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colPostPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colVATAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colLockedPostPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colLockedVATAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colNegotiatedPostPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colNegotiatedVATAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colContractPostPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colContractVATAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridView2 = new Misazo.MeldeVan.Controls.GridView();
            dateProjectEndDate = new DevExpress.XtraEditors.DateEdit();
            txtIncome = new DevExpress.XtraEditors.TextEdit();
            bindSrcBudgetSummary = new System.Windows.Forms.BindingSource(components);
            txtProjectName = new DevExpress.XtraEditors.TextEdit();
            txtCustomerProjNum = new DevExpress.XtraEditors.TextEdit();
            textEdit4 = new DevExpress.XtraEditors.TextEdit();
            lookUpCustome = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcCustomer = new Misazo.MeldeVan.Controls.BindingSourceEx(components);
            lookUpProjectStatus = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcProjectStatus = new System.Windows.Forms.BindingSource(components);
            dateProjectStartDate = new DevExpress.XtraEditors.DateEdit();
            btnNextProjectNumber = new DevExpress.XtraEditors.SimpleButton();
            dateOfferActualDate = new DevExpress.XtraEditors.DateEdit();
            btnNextOfferNumber = new DevExpress.XtraEditors.SimpleButton();
            txtOfferNumber = new DevExpress.XtraEditors.TextEdit();
            txtProjectNumber = new DevExpress.XtraEditors.TextEdit();
            chkPriority = new DevExpress.XtraEditors.CheckEdit();
            txtCost = new DevExpress.XtraEditors.TextEdit();
            txtProfit = new DevExpress.XtraEditors.TextEdit();
            txtProfitPerc = new DevExpress.XtraEditors.TextEdit();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            txtFixIncome = new DevExpress.XtraEditors.TextEdit();
            txtFixCost = new DevExpress.XtraEditors.TextEdit();
            txtFixProfit = new DevExpress.XtraEditors.TextEdit();
            txtFixProfitPerc = new DevExpress.XtraEditors.TextEdit();
            textEdit2 = new DevExpress.XtraEditors.TextEdit();
            chkFixPricesLock = new DevExpress.XtraEditors.CheckEdit();
            txtNegotiatedIncome = new DevExpress.XtraEditors.TextEdit();
            txtNegotiatedCost = new DevExpress.XtraEditors.TextEdit();
            txtNegotiatedProfit = new DevExpress.XtraEditors.TextEdit();
            txtContractIncome = new DevExpress.XtraEditors.TextEdit();
            txtContractCost = new DevExpress.XtraEditors.TextEdit();
            txtContractProfit = new DevExpress.XtraEditors.TextEdit();
            txtContractProfitPerc = new DevExpress.XtraEditors.TextEdit();
            textEdit3 = new DevExpress.XtraEditors.TextEdit();
            chkBudgetLock = new DevExpress.XtraEditors.CheckEdit();
            layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup14 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItemSentBy = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup15 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup17 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem5 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem6 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleLabelItem7 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleLabelItem8 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleLabelItem9 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleLabelItem10 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem11 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem12 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            tabCalculation = new DevExpress.XtraTab.XtraTabPage();
            layoutProjectSettings = new DevExpress.XtraLayout.LayoutControl();
            lookUpCurrency = new DevExpress.XtraEditors.LookUpEdit();
            chkAdditionGroup = new DevExpress.XtraEditors.CheckEdit();
            txtMaxDeposit = new DevExpress.XtraEditors.TextEdit();
            txtDeposit = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8x = new DevExpress.XtraLayout.LayoutControlItem();
            tabContact = new DevExpress.XtraTab.XtraTabPage();
            tabTender = new DevExpress.XtraTab.XtraTabPage();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            bindSrcProjectTender = new System.Windows.Forms.BindingSource(components);
            grdvMetadataTenders = new Misazo.MeldeVan.Controls.GridView();
            colCompanyName = new DevExpress.XtraGrid.Columns.GridColumn();
            colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colPLACE = new DevExpress.XtraGrid.Columns.GridColumn();
            colPERSOVERONE = new DevExpress.XtraGrid.Columns.GridColumn();
            tabPostnrPlan = new DevExpress.XtraTab.XtraTabPage();
            tabMeasurement = new DevExpress.XtraTab.XtraTabPage();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            btnAdditionFolder = new DevExpress.XtraEditors.ButtonEdit();
            checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            lookUpMeasurementSt = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcMeasurementStatus = new System.Windows.Forms.BindingSource(components);
            lookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcMeasureReportTemplate = new System.Windows.Forms.BindingSource(components);
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            btnProjectFolder = new DevExpress.XtraEditors.ButtonEdit();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            groupMeasureReports = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            groupMeasurement = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            tabProjectUsers = new DevExpress.XtraTab.XtraTabPage();
            tabDocuments = new DevExpress.XtraTab.XtraTabPage();
            tabProjectArea = new DevExpress.XtraTab.XtraTabPage();
            tabGeminiConnectedProjectDetails = new DevExpress.XtraTab.XtraTabPage();
            tabCustomFields = new DevExpress.XtraTab.XtraTabPage();
            gridCustomFields = new DevExpress.XtraVerticalGrid.VGridControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            textEdit11 = new DevExpress.XtraEditors.TextEdit();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            groupBox2 = new System.Windows.Forms.GroupBox();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            textEdit12 = new DevExpress.XtraEditors.TextEdit();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            textEdit13 = new DevExpress.XtraEditors.TextEdit();
            textEdit14 = new DevExpress.XtraEditors.TextEdit();
            textEdit15 = new DevExpress.XtraEditors.TextEdit();
            textEdit16 = new DevExpress.XtraEditors.TextEdit();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            textEdit17 = new DevExpress.XtraEditors.TextEdit();
            textEdit18 = new DevExpress.XtraEditors.TextEdit();
            simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            textEdit19 = new DevExpress.XtraEditors.TextEdit();
            buttonEdit2 = new DevExpress.XtraEditors.ButtonEdit();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            labelControl20 = new DevExpress.XtraEditors.LabelControl();
            labelControl21 = new DevExpress.XtraEditors.LabelControl();
            labelControl22 = new DevExpress.XtraEditors.LabelControl();
            textEdit20 = new DevExpress.XtraEditors.TextEdit();
            lookUpWorker = new Misazo.MeldeVan.Module.Controls2.LookUpWorker(new Misazo.MeldeVan.Module.Controls2.LookUpWorkerCommand(null));
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutProjectInfo).BeginInit();
            layoutProjectInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dateOfferDeadline.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateOfferDeadline.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSentBy.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editContractType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcContractType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpCustomerPerson.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcCustomerContactPerson).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcBudgetIncomeSummary).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateProjectEndDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateProjectEndDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtIncome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcBudgetSummary).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtProjectName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerProjNum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpCustome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpProjectStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProjectStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateProjectStartDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateProjectStartDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateOfferActualDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateOfferActualDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOfferNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtProjectNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkPriority.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCost.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtProfit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtProfitPerc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFixIncome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFixCost.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFixProfit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFixProfitPerc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkFixPricesLock.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNegotiatedIncome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNegotiatedCost.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNegotiatedProfit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContractIncome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContractCost.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContractProfit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContractProfitPerc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkBudgetLock.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemSentBy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem29).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem30).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem32).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem34).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem35).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem37).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem39).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem41).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem31).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem33).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem66).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem36).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem45).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem46).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem47).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem48).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem49).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem50).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem51).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem52).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem53).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem54).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem55).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem56).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem57).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem58).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem59).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem60).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem61).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem62).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem63).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem64).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            tabCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutProjectSettings).BeginInit();
            layoutProjectSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lookUpCurrency.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkAdditionGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMaxDeposit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDeposit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8x).BeginInit();
            tabTender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProjectTender).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdvMetadataTenders).BeginInit();
            tabMeasurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnAdditionFolder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpMeasurementSt.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasureReportTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnProjectFolder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupMeasureReports).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem65).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupMeasurement).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            tabCustomFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridCustomFields).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit11.Properties).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit12.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit13.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit14.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit15.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit16.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit17.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit18.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit19.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit20.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpWorker.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions4");
            xtraTabControl1.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] { new DevExpress.XtraTab.Buttons.CustomHeaderButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("xtraTabControl1.CustomHeaderButtons"), resources.GetString("xtraTabControl1.CustomHeaderButtons1"), (int)resources.GetObject("xtraTabControl1.CustomHeaderButtons2"), (bool)resources.GetObject("xtraTabControl1.CustomHeaderButtons3"), (bool)resources.GetObject("xtraTabControl1.CustomHeaderButtons4"), editorButtonImageOptions1, serializableAppearanceObject1, resources.GetString("xtraTabControl1.CustomHeaderButtons5"), resources.GetString("xtraTabControl1.CustomHeaderButtons6"), (DevExpress.Utils.SuperToolTip)resources.GetObject("xtraTabControl1.CustomHeaderButtons7")) });
            resources.ApplyResources(xtraTabControl1, "xtraTabControl1");
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = tabGeneral;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabGeneral, tabCalculation, tabContact, tabTender, tabPostnrPlan, tabMeasurement, tabProjectUsers, tabDocuments, tabProjectArea, tabGeminiConnectedProjectDetails, tabCustomFields });
            xtraTabControl1.CustomHeaderButtonClick += xtraTabControl1_CustomHeaderButtonClick;
            // 
            // tabGeneral
            // 
            tabGeneral.Controls.Add(layoutProjectInfo);
            tabGeneral.Name = "tabGeneral";
            resources.ApplyResources(tabGeneral, "tabGeneral");
            // 
            // layoutProjectInfo
            // 
            layoutProjectInfo.Controls.Add(lookUpWorker);
            layoutProjectInfo.Controls.Add(dateOfferDeadline);
            layoutProjectInfo.Controls.Add(txtSentBy);
            layoutProjectInfo.Controls.Add(editContractType);
            layoutProjectInfo.Controls.Add(lookUpCustomerPerson);
            layoutProjectInfo.Controls.Add(gridControl2);
            layoutProjectInfo.Controls.Add(dateProjectEndDate);
            layoutProjectInfo.Controls.Add(txtIncome);
            layoutProjectInfo.Controls.Add(txtProjectName);
            layoutProjectInfo.Controls.Add(txtCustomerProjNum);
            layoutProjectInfo.Controls.Add(textEdit4);
            layoutProjectInfo.Controls.Add(lookUpCustome);
            layoutProjectInfo.Controls.Add(lookUpProjectStatus);
            layoutProjectInfo.Controls.Add(dateProjectStartDate);
            layoutProjectInfo.Controls.Add(btnNextProjectNumber);
            layoutProjectInfo.Controls.Add(dateOfferActualDate);
            layoutProjectInfo.Controls.Add(btnNextOfferNumber);
            layoutProjectInfo.Controls.Add(txtOfferNumber);
            layoutProjectInfo.Controls.Add(txtProjectNumber);
            layoutProjectInfo.Controls.Add(chkPriority);
            layoutProjectInfo.Controls.Add(txtCost);
            layoutProjectInfo.Controls.Add(txtProfit);
            layoutProjectInfo.Controls.Add(txtProfitPerc);
            layoutProjectInfo.Controls.Add(textEdit1);
            layoutProjectInfo.Controls.Add(txtFixIncome);
            layoutProjectInfo.Controls.Add(txtFixCost);
            layoutProjectInfo.Controls.Add(txtFixProfit);
            layoutProjectInfo.Controls.Add(txtFixProfitPerc);
            layoutProjectInfo.Controls.Add(textEdit2);
            layoutProjectInfo.Controls.Add(chkFixPricesLock);
            layoutProjectInfo.Controls.Add(txtNegotiatedIncome);
            layoutProjectInfo.Controls.Add(txtNegotiatedCost);
            layoutProjectInfo.Controls.Add(txtNegotiatedProfit);
            layoutProjectInfo.Controls.Add(txtContractIncome);
            layoutProjectInfo.Controls.Add(txtContractCost);
            layoutProjectInfo.Controls.Add(txtContractProfit);
            layoutProjectInfo.Controls.Add(txtContractProfitPerc);
            layoutProjectInfo.Controls.Add(textEdit3);
            layoutProjectInfo.Controls.Add(chkBudgetLock);
            resources.ApplyResources(layoutProjectInfo, "layoutProjectInfo");
            layoutProjectInfo.Name = "layoutProjectInfo";
            layoutProjectInfo.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(926, 322, 650, 400);
            layoutProjectInfo.Root = layoutControlGroup13;
            // 
            // dateOfferDeadline
            // 
            dateOfferDeadline.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "OfferDeadline", true));
            resources.ApplyResources(dateOfferDeadline, "dateOfferDeadline");
            dateOfferDeadline.Name = "dateOfferDeadline";
            dateOfferDeadline.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            dateOfferDeadline.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateOfferDeadline.Properties.Buttons")) });
            dateOfferDeadline.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateOfferDeadline.Properties.CalendarTimeProperties.Buttons")) });
            dateOfferDeadline.StyleController = layoutProjectInfo;
            // 
            // bindSrcProject
            // 
            bindSrcProject.DataSource = typeof(Project);
            // 
            // txtSentBy
            // 
            resources.ApplyResources(txtSentBy, "txtSentBy");
            txtSentBy.Name = "txtSentBy";
            txtSentBy.Properties.ReadOnly = true;
            txtSentBy.StyleController = layoutProjectInfo;
            // 
            // editContractType
            // 
            editContractType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "ContractType", true));
            resources.ApplyResources(editContractType, "editContractType");
            editContractType.Name = "editContractType";
            editContractType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editContractType.Properties.Buttons")) });
            editContractType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editContractType.Properties.Columns"), resources.GetString("editContractType.Properties.Columns1"), (int)resources.GetObject("editContractType.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("editContractType.Properties.Columns3"), resources.GetString("editContractType.Properties.Columns4"), (bool)resources.GetObject("editContractType.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("editContractType.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("editContractType.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("editContractType.Properties.Columns8"))});
            editContractType.Properties.DataSource = bindSrcContractType;
            editContractType.Properties.DisplayMember = "Value";
            editContractType.Properties.ShowFooter = false;
            editContractType.Properties.ShowHeader = false;
            editContractType.Properties.ShowLines = false;
            editContractType.Properties.ValueMember = "Key";
            editContractType.StyleController = layoutProjectInfo;
            // 
            // bindSrcContractType
            // 
            bindSrcContractType.DataSource = typeof(System.Collections.Generic.KeyValuePair<ContractType, string>);
            // 
            // lookUpCustomerPerson
            // 
            lookUpCustomerPerson.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "CustomerContactPersonId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(lookUpCustomerPerson, "lookUpCustomerPerson");
            lookUpCustomerPerson.Name = "lookUpCustomerPerson";
            lookUpCustomerPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpCustomerPerson.Properties.Buttons")), new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpCustomerPerson.Properties.Buttons1"), resources.GetString("lookUpCustomerPerson.Properties.Buttons2"), (int)resources.GetObject("lookUpCustomerPerson.Properties.Buttons3"), (bool)resources.GetObject("lookUpCustomerPerson.Properties.Buttons4"), (bool)resources.GetObject("lookUpCustomerPerson.Properties.Buttons5"), (bool)resources.GetObject("lookUpCustomerPerson.Properties.Buttons6"), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, serializableAppearanceObject5, resources.GetString("lookUpCustomerPerson.Properties.Buttons7"), resources.GetString("lookUpCustomerPerson.Properties.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("lookUpCustomerPerson.Properties.Buttons9"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("lookUpCustomerPerson.Properties.Buttons10")) });
            lookUpCustomerPerson.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpCustomerPerson.Properties.Columns"), resources.GetString("lookUpCustomerPerson.Properties.Columns1"), (int)resources.GetObject("lookUpCustomerPerson.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("lookUpCustomerPerson.Properties.Columns3"), resources.GetString("lookUpCustomerPerson.Properties.Columns4"), (bool)resources.GetObject("lookUpCustomerPerson.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("lookUpCustomerPerson.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("lookUpCustomerPerson.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("lookUpCustomerPerson.Properties.Columns8"))});
            lookUpCustomerPerson.Properties.DataSource = bindSrcCustomerContactPerson;
            lookUpCustomerPerson.Properties.DisplayMember = "FullName";
            lookUpCustomerPerson.Properties.ShowFooter = false;
            lookUpCustomerPerson.Properties.ShowHeader = false;
            lookUpCustomerPerson.Properties.ValueMember = "Id";
            lookUpCustomerPerson.StyleController = layoutProjectInfo;
            // 
            // bindSrcCustomerContactPerson
            // 
            bindSrcCustomerContactPerson.DataSource = typeof(CustomerContactPerson);
            // 
            // gridControl2
            // 
            gridControl2.DataSource = bindSrcBudgetIncomeSummary;
            resources.ApplyResources(gridControl2, "gridControl2");
            gridControl2.MainView = bandedGridView1;
            gridControl2.Name = "gridControl2";
            gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { bandedGridView1, gridView2 });
            // 
            // bindSrcBudgetIncomeSummary
            // 
            bindSrcBudgetIncomeSummary.DataSource = typeof(Domain.Custom.BudgetIncomeSummary);
            // 
            // bandedGridView1
            // 
            bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand2, gridBand3, gridBand4, gridBand5 });
            bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { colPostPrice, colVATAmount, colLockedPostPrice, colLockedVATAmount, colNegotiatedPostPrice, colNegotiatedVATAmount, colContractPostPrice, colContractVATAmount });
            bandedGridView1.GridControl = gridControl2;
            bandedGridView1.Name = "bandedGridView1";
            bandedGridView1.OptionsBehavior.Editable = false;
            bandedGridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand2
            // 
            resources.ApplyResources(gridBand2, "gridBand2");
            gridBand2.Columns.Add(colPostPrice);
            gridBand2.Columns.Add(colVATAmount);
            gridBand2.VisibleIndex = 0;
            // 
            // colPostPrice
            // 
            resources.ApplyResources(colPostPrice, "colPostPrice");
            colPostPrice.DisplayFormat.FormatString = "n2";
            colPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPostPrice.FieldName = "PostPrice";
            colPostPrice.Name = "colPostPrice";
            // 
            // colVATAmount
            // 
            resources.ApplyResources(colVATAmount, "colVATAmount");
            colVATAmount.DisplayFormat.FormatString = "n2";
            colVATAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colVATAmount.FieldName = "VatAmount";
            colVATAmount.Name = "colVATAmount";
            // 
            // gridBand3
            // 
            resources.ApplyResources(gridBand3, "gridBand3");
            gridBand3.Columns.Add(colLockedPostPrice);
            gridBand3.Columns.Add(colLockedVATAmount);
            gridBand3.VisibleIndex = 1;
            // 
            // colLockedPostPrice
            // 
            resources.ApplyResources(colLockedPostPrice, "colLockedPostPrice");
            colLockedPostPrice.DisplayFormat.FormatString = "n2";
            colLockedPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colLockedPostPrice.FieldName = "LockedPostPrice";
            colLockedPostPrice.Name = "colLockedPostPrice";
            // 
            // colLockedVATAmount
            // 
            resources.ApplyResources(colLockedVATAmount, "colLockedVATAmount");
            colLockedVATAmount.DisplayFormat.FormatString = "n2";
            colLockedVATAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colLockedVATAmount.FieldName = "LockedVatAmount";
            colLockedVATAmount.Name = "colLockedVATAmount";
            // 
            // gridBand4
            // 
            resources.ApplyResources(gridBand4, "gridBand4");
            gridBand4.Columns.Add(colNegotiatedPostPrice);
            gridBand4.Columns.Add(colNegotiatedVATAmount);
            gridBand4.VisibleIndex = 2;
            // 
            // colNegotiatedPostPrice
            // 
            resources.ApplyResources(colNegotiatedPostPrice, "colNegotiatedPostPrice");
            colNegotiatedPostPrice.DisplayFormat.FormatString = "n2";
            colNegotiatedPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colNegotiatedPostPrice.FieldName = "NegotiatedPostPrice";
            colNegotiatedPostPrice.Name = "colNegotiatedPostPrice";
            // 
            // colNegotiatedVATAmount
            // 
            resources.ApplyResources(colNegotiatedVATAmount, "colNegotiatedVATAmount");
            colNegotiatedVATAmount.DisplayFormat.FormatString = "n2";
            colNegotiatedVATAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colNegotiatedVATAmount.FieldName = "NegotiatedVatAmount";
            colNegotiatedVATAmount.Name = "colNegotiatedVATAmount";
            // 
            // gridBand5
            // 
            resources.ApplyResources(gridBand5, "gridBand5");
            gridBand5.Columns.Add(colContractPostPrice);
            gridBand5.Columns.Add(colContractVATAmount);
            gridBand5.VisibleIndex = 3;
            // 
            // colContractPostPrice
            // 
            resources.ApplyResources(colContractPostPrice, "colContractPostPrice");
            colContractPostPrice.DisplayFormat.FormatString = "n2";
            colContractPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colContractPostPrice.FieldName = "ContractPostPrice";
            colContractPostPrice.Name = "colContractPostPrice";
            // 
            // colContractVATAmount
            // 
            resources.ApplyResources(colContractVATAmount, "colContractVATAmount");
            colContractVATAmount.DisplayFormat.FormatString = "n2";
            colContractVATAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colContractVATAmount.FieldName = "ContractVatAmount";
            colContractVATAmount.Name = "colContractVATAmount";
            // 
            // gridView2
            // 
            gridView2.GridControl = gridControl2;
            gridView2.Name = "gridView2";
            // 
            // dateProjectEndDate
            // 
            dateProjectEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "EndDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(dateProjectEndDate, "dateProjectEndDate");
            dateProjectEndDate.Name = "dateProjectEndDate";
            dateProjectEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            dateProjectEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateProjectEndDate.Properties.Buttons")) });
            dateProjectEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateProjectEndDate.StyleController = layoutProjectInfo;
            // 
            // txtIncome
            // 
            txtIncome.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "PostPrice", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtIncome, "txtIncome");
            txtIncome.Name = "txtIncome";
            txtIncome.Properties.Appearance.Options.UseTextOptions = true;
            txtIncome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtIncome.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtIncome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtIncome.Properties.DisplayFormat.FormatString = "n2";
            txtIncome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtIncome.Properties.Mask.EditMask = resources.GetString("txtIncome.Properties.Mask.EditMask");
            txtIncome.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtIncome.Properties.Mask.MaskType");
            txtIncome.StyleController = layoutProjectInfo;
            // 
            // bindSrcBudgetSummary
            // 
            bindSrcBudgetSummary.DataSource = typeof(Domain.Custom.BudgetSummary);
            // 
            // txtProjectName
            // 
            txtProjectName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "Name", true));
            txtProjectName.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindSrcProject, "Name", true));
            resources.ApplyResources(txtProjectName, "txtProjectName");
            txtProjectName.Name = "txtProjectName";
            txtProjectName.StyleController = layoutProjectInfo;
            // 
            // txtCustomerProjNum
            // 
            txtCustomerProjNum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "CustomerNumber", true));
            resources.ApplyResources(txtCustomerProjNum, "txtCustomerProjNum");
            txtCustomerProjNum.Name = "txtCustomerProjNum";
            txtCustomerProjNum.StyleController = layoutProjectInfo;
            // 
            // textEdit4
            // 
            textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "Notes", true));
            textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindSrcProject, "Notes", true));
            resources.ApplyResources(textEdit4, "textEdit4");
            textEdit4.Name = "textEdit4";
            textEdit4.StyleController = layoutProjectInfo;
            // 
            // lookUpCustome
            // 
            lookUpCustome.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "CustomerId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(lookUpCustome, "lookUpCustome");
            lookUpCustome.Name = "lookUpCustome";
            lookUpCustome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpCustome.Properties.Buttons")), new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpCustome.Properties.Buttons1"), resources.GetString("lookUpCustome.Properties.Buttons2"), (int)resources.GetObject("lookUpCustome.Properties.Buttons3"), (bool)resources.GetObject("lookUpCustome.Properties.Buttons4"), (bool)resources.GetObject("lookUpCustome.Properties.Buttons5"), (bool)resources.GetObject("lookUpCustome.Properties.Buttons6"), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, serializableAppearanceObject9, resources.GetString("lookUpCustome.Properties.Buttons7"), resources.GetString("lookUpCustome.Properties.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("lookUpCustome.Properties.Buttons9"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("lookUpCustome.Properties.Buttons10")) });
            lookUpCustome.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpCustome.Properties.Columns"), resources.GetString("lookUpCustome.Properties.Columns1"), (int)resources.GetObject("lookUpCustome.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("lookUpCustome.Properties.Columns3"), resources.GetString("lookUpCustome.Properties.Columns4"), (bool)resources.GetObject("lookUpCustome.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("lookUpCustome.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("lookUpCustome.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("lookUpCustome.Properties.Columns8"))});
            lookUpCustome.Properties.DataSource = bindSrcCustomer;
            lookUpCustome.Properties.DisplayMember = "Name";
            lookUpCustome.Properties.ShowFooter = false;
            lookUpCustome.Properties.ShowHeader = false;
            lookUpCustome.Properties.ValueMember = "Id";
            lookUpCustome.StyleController = layoutProjectInfo;
            // 
            // bindSrcCustomer
            // 
            bindSrcCustomer.DataSource = typeof(Domain.Entities.Customer);
            // 
            // lookUpProjectStatus
            // 
            lookUpProjectStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "ProjectStatus", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(lookUpProjectStatus, "lookUpProjectStatus");
            lookUpProjectStatus.Name = "lookUpProjectStatus";
            lookUpProjectStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpProjectStatus.Properties.Buttons")) });
            lookUpProjectStatus.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpProjectStatus.Properties.Columns"), resources.GetString("lookUpProjectStatus.Properties.Columns1"), (int)resources.GetObject("lookUpProjectStatus.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("lookUpProjectStatus.Properties.Columns3"), resources.GetString("lookUpProjectStatus.Properties.Columns4"), (bool)resources.GetObject("lookUpProjectStatus.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("lookUpProjectStatus.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("lookUpProjectStatus.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("lookUpProjectStatus.Properties.Columns8"))});
            lookUpProjectStatus.Properties.DataSource = bindSrcProjectStatus;
            lookUpProjectStatus.Properties.DisplayMember = "Text";
            lookUpProjectStatus.Properties.ShowFooter = false;
            lookUpProjectStatus.Properties.ShowHeader = false;
            lookUpProjectStatus.Properties.ValueMember = "Value";
            lookUpProjectStatus.StyleController = layoutProjectInfo;
            // 
            // bindSrcProjectStatus
            // 
            bindSrcProjectStatus.DataSource = typeof(Domain.Custom.ListItem);
            // 
            // dateProjectStartDate
            // 
            dateProjectStartDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "StartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(dateProjectStartDate, "dateProjectStartDate");
            dateProjectStartDate.Name = "dateProjectStartDate";
            dateProjectStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            dateProjectStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateProjectStartDate.Properties.Buttons")) });
            dateProjectStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateProjectStartDate.StyleController = layoutProjectInfo;
            // 
            // btnNextProjectNumber
            // 
            resources.ApplyResources(btnNextProjectNumber, "btnNextProjectNumber");
            btnNextProjectNumber.Name = "btnNextProjectNumber";
            btnNextProjectNumber.StyleController = layoutProjectInfo;
            // 
            // dateOfferActualDate
            // 
            dateOfferActualDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "OfferActualDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(dateOfferActualDate, "dateOfferActualDate");
            dateOfferActualDate.Name = "dateOfferActualDate";
            dateOfferActualDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            dateOfferActualDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateOfferActualDate.Properties.Buttons")) });
            dateOfferActualDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateOfferActualDate.StyleController = layoutProjectInfo;
            // 
            // btnNextOfferNumber
            // 
            resources.ApplyResources(btnNextOfferNumber, "btnNextOfferNumber");
            btnNextOfferNumber.Name = "btnNextOfferNumber";
            btnNextOfferNumber.StyleController = layoutProjectInfo;
            // 
            // txtOfferNumber
            // 
            txtOfferNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "OfferNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(txtOfferNumber, "txtOfferNumber");
            txtOfferNumber.Name = "txtOfferNumber";
            txtOfferNumber.StyleController = layoutProjectInfo;
            // 
            // txtProjectNumber
            // 
            txtProjectNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "Number", true));
            resources.ApplyResources(txtProjectNumber, "txtProjectNumber");
            txtProjectNumber.Name = "txtProjectNumber";
            txtProjectNumber.StyleController = layoutProjectInfo;
            // 
            // chkPriority
            // 
            chkPriority.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "ProjectPriority", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(chkPriority, "chkPriority");
            chkPriority.Name = "chkPriority";
            chkPriority.Properties.Caption = resources.GetString("chkPriority.Properties.Caption");
            chkPriority.Properties.NullText = resources.GetString("chkPriority.Properties.NullText");
            chkPriority.StyleController = layoutProjectInfo;
            // 
            // txtCost
            // 
            txtCost.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "PostCost", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtCost, "txtCost");
            txtCost.Name = "txtCost";
            txtCost.Properties.Appearance.Options.UseTextOptions = true;
            txtCost.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtCost.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCost.Properties.DisplayFormat.FormatString = "n2";
            txtCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCost.Properties.Mask.EditMask = resources.GetString("txtCost.Properties.Mask.EditMask");
            txtCost.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtCost.Properties.Mask.MaskType");
            txtCost.StyleController = layoutProjectInfo;
            // 
            // txtProfit
            // 
            txtProfit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "ContributionMargin", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtProfit, "txtProfit");
            txtProfit.Name = "txtProfit";
            txtProfit.Properties.Appearance.Options.UseTextOptions = true;
            txtProfit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtProfit.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtProfit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtProfit.Properties.DisplayFormat.FormatString = "n2";
            txtProfit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtProfit.Properties.Mask.EditMask = resources.GetString("txtProfit.Properties.Mask.EditMask");
            txtProfit.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtProfit.Properties.Mask.MaskType");
            txtProfit.StyleController = layoutProjectInfo;
            // 
            // txtProfitPerc
            // 
            txtProfitPerc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "MarkupPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtProfitPerc, "txtProfitPerc");
            txtProfitPerc.Name = "txtProfitPerc";
            txtProfitPerc.Properties.Appearance.Options.UseTextOptions = true;
            txtProfitPerc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtProfitPerc.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtProfitPerc.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtProfitPerc.Properties.DisplayFormat.FormatString = "n2";
            txtProfitPerc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtProfitPerc.Properties.Mask.EditMask = resources.GetString("txtProfitPerc.Properties.Mask.EditMask");
            txtProfitPerc.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtProfitPerc.Properties.Mask.MaskType");
            txtProfitPerc.StyleController = layoutProjectInfo;
            // 
            // textEdit1
            // 
            textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "ContributionMarginPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(textEdit1, "textEdit1");
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.Appearance.Options.UseTextOptions = true;
            textEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit1.Properties.AppearanceDisabled.ForeColor = Color.Black;
            textEdit1.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textEdit1.Properties.DisplayFormat.FormatString = "n2";
            textEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            textEdit1.Properties.Mask.EditMask = resources.GetString("textEdit1.Properties.Mask.EditMask");
            textEdit1.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEdit1.Properties.Mask.MaskType");
            textEdit1.StyleController = layoutProjectInfo;
            // 
            // txtFixIncome
            // 
            txtFixIncome.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "FixedPostPrice", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtFixIncome, "txtFixIncome");
            txtFixIncome.Name = "txtFixIncome";
            txtFixIncome.Properties.Appearance.Options.UseTextOptions = true;
            txtFixIncome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtFixIncome.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtFixIncome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtFixIncome.Properties.DisplayFormat.FormatString = "n2";
            txtFixIncome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtFixIncome.StyleController = layoutProjectInfo;
            // 
            // txtFixCost
            // 
            txtFixCost.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "FixedPostCost", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtFixCost, "txtFixCost");
            txtFixCost.Name = "txtFixCost";
            txtFixCost.Properties.Appearance.Options.UseTextOptions = true;
            txtFixCost.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtFixCost.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtFixCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtFixCost.Properties.DisplayFormat.FormatString = "n2";
            txtFixCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtFixCost.StyleController = layoutProjectInfo;
            // 
            // txtFixProfit
            // 
            txtFixProfit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "FixedContributionMargin", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtFixProfit, "txtFixProfit");
            txtFixProfit.Name = "txtFixProfit";
            txtFixProfit.Properties.Appearance.Options.UseTextOptions = true;
            txtFixProfit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtFixProfit.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtFixProfit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtFixProfit.Properties.DisplayFormat.FormatString = "n2";
            txtFixProfit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtFixProfit.StyleController = layoutProjectInfo;
            // 
            // txtFixProfitPerc
            // 
            txtFixProfitPerc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "FixedMarkupPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtFixProfitPerc, "txtFixProfitPerc");
            txtFixProfitPerc.Name = "txtFixProfitPerc";
            txtFixProfitPerc.Properties.Appearance.Options.UseTextOptions = true;
            txtFixProfitPerc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtFixProfitPerc.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtFixProfitPerc.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtFixProfitPerc.Properties.DisplayFormat.FormatString = "n2";
            txtFixProfitPerc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtFixProfitPerc.Properties.Mask.EditMask = resources.GetString("txtFixProfitPerc.Properties.Mask.EditMask");
            txtFixProfitPerc.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtFixProfitPerc.Properties.Mask.MaskType");
            txtFixProfitPerc.StyleController = layoutProjectInfo;
            // 
            // textEdit2
            // 
            textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "FixedContributionMarginPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(textEdit2, "textEdit2");
            textEdit2.Name = "textEdit2";
            textEdit2.Properties.Appearance.Options.UseTextOptions = true;
            textEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit2.Properties.AppearanceDisabled.ForeColor = Color.Black;
            textEdit2.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textEdit2.Properties.DisplayFormat.FormatString = "n2";
            textEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            textEdit2.Properties.Mask.EditMask = resources.GetString("textEdit2.Properties.Mask.EditMask");
            textEdit2.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEdit2.Properties.Mask.MaskType");
            textEdit2.StyleController = layoutProjectInfo;
            // 
            // chkFixPricesLock
            // 
            chkFixPricesLock.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "IsPriceFixed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(chkFixPricesLock, "chkFixPricesLock");
            chkFixPricesLock.Name = "chkFixPricesLock";
            chkFixPricesLock.Properties.Caption = resources.GetString("chkFixPricesLock.Properties.Caption");
            chkFixPricesLock.StyleController = layoutProjectInfo;
            // 
            // txtNegotiatedIncome
            // 
            txtNegotiatedIncome.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "NegotiatedPostPrice", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtNegotiatedIncome, "txtNegotiatedIncome");
            txtNegotiatedIncome.Name = "txtNegotiatedIncome";
            txtNegotiatedIncome.Properties.Appearance.Options.UseTextOptions = true;
            txtNegotiatedIncome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtNegotiatedIncome.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtNegotiatedIncome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtNegotiatedIncome.Properties.DisplayFormat.FormatString = "n2";
            txtNegotiatedIncome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNegotiatedIncome.StyleController = layoutProjectInfo;
            // 
            // txtNegotiatedCost
            // 
            txtNegotiatedCost.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "NegotiatedPostCost", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtNegotiatedCost, "txtNegotiatedCost");
            txtNegotiatedCost.Name = "txtNegotiatedCost";
            txtNegotiatedCost.Properties.Appearance.Options.UseTextOptions = true;
            txtNegotiatedCost.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtNegotiatedCost.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtNegotiatedCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtNegotiatedCost.Properties.DisplayFormat.FormatString = "n2";
            txtNegotiatedCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNegotiatedCost.StyleController = layoutProjectInfo;
            // 
            // txtNegotiatedProfit
            // 
            txtNegotiatedProfit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "NegotiatedContributionMargin", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtNegotiatedProfit, "txtNegotiatedProfit");
            txtNegotiatedProfit.Name = "txtNegotiatedProfit";
            txtNegotiatedProfit.Properties.Appearance.Options.UseTextOptions = true;
            txtNegotiatedProfit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtNegotiatedProfit.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtNegotiatedProfit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtNegotiatedProfit.Properties.DisplayFormat.FormatString = "n2";
            txtNegotiatedProfit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNegotiatedProfit.StyleController = layoutProjectInfo;
            // 
            // txtContractIncome
            // 
            txtContractIncome.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "ContractPostPrice", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtContractIncome, "txtContractIncome");
            txtContractIncome.Name = "txtContractIncome";
            txtContractIncome.Properties.Appearance.Options.UseTextOptions = true;
            txtContractIncome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtContractIncome.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtContractIncome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContractIncome.Properties.DisplayFormat.FormatString = "n2";
            txtContractIncome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContractIncome.StyleController = layoutProjectInfo;
            // 
            // txtContractCost
            // 
            txtContractCost.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "ContractPostCost", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtContractCost, "txtContractCost");
            txtContractCost.Name = "txtContractCost";
            txtContractCost.Properties.Appearance.Options.UseTextOptions = true;
            txtContractCost.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtContractCost.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtContractCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContractCost.Properties.DisplayFormat.FormatString = "n2";
            txtContractCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContractCost.StyleController = layoutProjectInfo;
            // 
            // txtContractProfit
            // 
            txtContractProfit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "ContractContributionMargin", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtContractProfit, "txtContractProfit");
            txtContractProfit.Name = "txtContractProfit";
            txtContractProfit.Properties.Appearance.Options.UseTextOptions = true;
            txtContractProfit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtContractProfit.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtContractProfit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContractProfit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtContractProfit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtContractProfit.Properties.DisplayFormat.FormatString = "n2";
            txtContractProfit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContractProfit.StyleController = layoutProjectInfo;
            // 
            // txtContractProfitPerc
            // 
            txtContractProfitPerc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "ContractMarkupPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(txtContractProfitPerc, "txtContractProfitPerc");
            txtContractProfitPerc.Name = "txtContractProfitPerc";
            txtContractProfitPerc.Properties.Appearance.Options.UseTextOptions = true;
            txtContractProfitPerc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtContractProfitPerc.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtContractProfitPerc.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContractProfitPerc.Properties.DisplayFormat.FormatString = "n2";
            txtContractProfitPerc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContractProfitPerc.Properties.Mask.EditMask = resources.GetString("txtContractProfitPerc.Properties.Mask.EditMask");
            txtContractProfitPerc.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtContractProfitPerc.Properties.Mask.MaskType");
            txtContractProfitPerc.StyleController = layoutProjectInfo;
            // 
            // textEdit3
            // 
            textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcBudgetSummary, "ContractContributionMarginPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(textEdit3, "textEdit3");
            textEdit3.Name = "textEdit3";
            textEdit3.Properties.Appearance.Options.UseTextOptions = true;
            textEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit3.Properties.AppearanceDisabled.ForeColor = Color.Black;
            textEdit3.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textEdit3.Properties.DisplayFormat.FormatString = "n2";
            textEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            textEdit3.Properties.Mask.EditMask = resources.GetString("textEdit3.Properties.Mask.EditMask");
            textEdit3.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEdit3.Properties.Mask.MaskType");
            textEdit3.StyleController = layoutProjectInfo;
            // 
            // chkBudgetLock
            // 
            chkBudgetLock.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "IsBudgetLocked", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(chkBudgetLock, "chkBudgetLock");
            chkBudgetLock.Name = "chkBudgetLock";
            chkBudgetLock.Properties.Caption = resources.GetString("chkBudgetLock.Properties.Caption");
            chkBudgetLock.StyleController = layoutProjectInfo;
            // 
            // layoutControlGroup13
            // 
            layoutControlGroup13.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup13.GroupBordersVisible = false;
            layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup14, layoutControlGroup15, layoutControlGroup17, layoutControlItem64, emptySpaceItem3 });
            layoutControlGroup13.Name = "Root";
            layoutControlGroup13.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlGroup13.Size = new System.Drawing.Size(981, 733);
            layoutControlGroup13.TextVisible = false;
            // 
            // layoutControlGroup14
            // 
            layoutControlGroup14.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem27, layoutControlItem28, layoutItemSentBy, layoutControlItem12 });
            layoutControlGroup14.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup14.Name = "layoutControlGroup14";
            layoutControlGroup14.Size = new System.Drawing.Size(806, 149);
            layoutControlGroup14.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            resources.ApplyResources(layoutControlGroup14, "layoutControlGroup14");
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = txtProjectName;
            layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem27.Size = new System.Drawing.Size(780, 26);
            resources.ApplyResources(layoutControlItem27, "layoutControlItem27");
            // 
            // layoutControlItem28
            // 
            layoutControlItem28.Control = textEdit4;
            layoutControlItem28.Location = new System.Drawing.Point(0, 50);
            layoutControlItem28.Name = "layoutControlItem28";
            layoutControlItem28.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem28.Size = new System.Drawing.Size(780, 26);
            resources.ApplyResources(layoutControlItem28, "layoutControlItem28");
            // 
            // layoutItemSentBy
            // 
            layoutItemSentBy.Control = txtSentBy;
            layoutItemSentBy.Location = new System.Drawing.Point(0, 26);
            layoutItemSentBy.Name = "layoutItemSentBy";
            layoutItemSentBy.Size = new System.Drawing.Size(780, 24);
            resources.ApplyResources(layoutItemSentBy, "layoutItemSentBy");
            // 
            // layoutControlGroup15
            // 
            layoutControlGroup15.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem29, layoutControlItem30, layoutControlItem32, layoutControlItem34, layoutControlItem35, layoutControlItem37, layoutControlItem39, layoutControlItem41, layoutControlItem31, layoutControlItem33, layoutControlItem66, layoutControlItem2, layoutControlItem11, layoutControlItem36 });
            layoutControlGroup15.Location = new System.Drawing.Point(0, 149);
            layoutControlGroup15.Name = "layoutControlGroup15";
            layoutControlGroup15.Size = new System.Drawing.Size(806, 254);
            layoutControlGroup15.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            resources.ApplyResources(layoutControlGroup15, "layoutControlGroup15");
            // 
            // layoutControlItem29
            // 
            layoutControlItem29.Control = lookUpCustome;
            layoutControlItem29.Location = new System.Drawing.Point(0, 0);
            layoutControlItem29.Name = "layoutControlItem29";
            layoutControlItem29.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem29.Size = new System.Drawing.Size(339, 26);
            resources.ApplyResources(layoutControlItem29, "layoutControlItem29");
            // 
            // layoutControlItem30
            // 
            layoutControlItem30.Control = txtOfferNumber;
            layoutControlItem30.Location = new System.Drawing.Point(0, 26);
            layoutControlItem30.Name = "layoutControlItem30";
            layoutControlItem30.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem30.Size = new System.Drawing.Size(699, 26);
            resources.ApplyResources(layoutControlItem30, "layoutControlItem30");
            // 
            // layoutControlItem32
            // 
            layoutControlItem32.Control = txtProjectNumber;
            layoutControlItem32.Location = new System.Drawing.Point(0, 52);
            layoutControlItem32.Name = "layoutControlItem32";
            layoutControlItem32.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem32.Size = new System.Drawing.Size(699, 26);
            resources.ApplyResources(layoutControlItem32, "layoutControlItem32");
            // 
            // layoutControlItem34
            // 
            layoutControlItem34.Control = txtCustomerProjNum;
            layoutControlItem34.Location = new System.Drawing.Point(0, 78);
            layoutControlItem34.Name = "layoutControlItem34";
            layoutControlItem34.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem34.Size = new System.Drawing.Size(780, 26);
            resources.ApplyResources(layoutControlItem34, "layoutControlItem34");
            // 
            // layoutControlItem35
            // 
            layoutControlItem35.Control = lookUpProjectStatus;
            layoutControlItem35.Location = new System.Drawing.Point(0, 104);
            layoutControlItem35.Name = "layoutControlItem35";
            layoutControlItem35.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem35.Size = new System.Drawing.Size(349, 26);
            resources.ApplyResources(layoutControlItem35, "layoutControlItem35");
            // 
            // layoutControlItem37
            // 
            layoutControlItem37.Control = dateProjectStartDate;
            layoutControlItem37.Location = new System.Drawing.Point(0, 130);
            layoutControlItem37.Name = "layoutControlItem37";
            layoutControlItem37.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem37.Size = new System.Drawing.Size(349, 26);
            resources.ApplyResources(layoutControlItem37, "layoutControlItem37");
            // 
            // layoutControlItem39
            // 
            layoutControlItem39.Control = dateProjectEndDate;
            layoutControlItem39.Location = new System.Drawing.Point(0, 156);
            layoutControlItem39.Name = "layoutControlItem39";
            layoutControlItem39.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem39.Size = new System.Drawing.Size(349, 26);
            resources.ApplyResources(layoutControlItem39, "layoutControlItem39");
            // 
            // layoutControlItem41
            // 
            layoutControlItem41.Control = chkPriority;
            layoutControlItem41.Location = new System.Drawing.Point(0, 182);
            layoutControlItem41.MinSize = new System.Drawing.Size(50, 25);
            layoutControlItem41.Name = "layoutControlItem41";
            layoutControlItem41.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem41.Size = new System.Drawing.Size(349, 25);
            layoutControlItem41.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(layoutControlItem41, "layoutControlItem41");
            // 
            // layoutControlItem31
            // 
            layoutControlItem31.Control = btnNextOfferNumber;
            layoutControlItem31.Location = new System.Drawing.Point(699, 26);
            layoutControlItem31.MaxSize = new System.Drawing.Size(81, 26);
            layoutControlItem31.MinSize = new System.Drawing.Size(81, 26);
            layoutControlItem31.Name = "layoutControlItem31";
            layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem31.Size = new System.Drawing.Size(81, 26);
            layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem31.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            layoutControlItem33.Control = btnNextProjectNumber;
            layoutControlItem33.Location = new System.Drawing.Point(699, 52);
            layoutControlItem33.MaxSize = new System.Drawing.Size(81, 26);
            layoutControlItem33.MinSize = new System.Drawing.Size(81, 26);
            layoutControlItem33.Name = "layoutControlItem33";
            layoutControlItem33.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem33.Size = new System.Drawing.Size(81, 26);
            layoutControlItem33.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem33.TextVisible = false;
            // 
            // layoutControlItem66
            // 
            layoutControlItem66.Control = lookUpCustomerPerson;
            layoutControlItem66.Location = new System.Drawing.Point(339, 0);
            layoutControlItem66.Name = "layoutControlItem66";
            layoutControlItem66.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem66.Size = new System.Drawing.Size(441, 26);
            resources.ApplyResources(layoutControlItem66, "layoutControlItem66");
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = editContractType;
            layoutControlItem2.Location = new System.Drawing.Point(349, 156);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(431, 51);
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = dateOfferDeadline;
            layoutControlItem11.Location = new System.Drawing.Point(349, 104);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem11.Size = new System.Drawing.Size(431, 26);
            resources.ApplyResources(layoutControlItem11, "layoutControlItem11");
            // 
            // layoutControlItem36
            // 
            layoutControlItem36.Control = dateOfferActualDate;
            layoutControlItem36.Location = new System.Drawing.Point(349, 130);
            layoutControlItem36.Name = "layoutControlItem36";
            layoutControlItem36.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem36.Size = new System.Drawing.Size(431, 26);
            resources.ApplyResources(layoutControlItem36, "layoutControlItem36");
            // 
            // layoutControlGroup17
            // 
            layoutControlGroup17.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, simpleLabelItem5, layoutControlItem45, layoutControlItem46, layoutControlItem47, layoutControlItem48, simpleLabelItem6, simpleLabelItem7, simpleLabelItem8, simpleLabelItem9, simpleLabelItem10, layoutControlItem49, layoutControlItem50, layoutControlItem51, layoutControlItem52, layoutControlItem53, layoutControlItem54, simpleLabelItem11, layoutControlItem55, layoutControlItem56, layoutControlItem57, simpleLabelItem12, layoutControlItem58, layoutControlItem59, layoutControlItem60, layoutControlItem61, layoutControlItem62, layoutControlItem63 });
            layoutControlGroup17.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            layoutControlGroup17.Location = new System.Drawing.Point(0, 403);
            layoutControlGroup17.Name = "layoutControlGroup17";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition1.Width = 150D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition2.Width = 110D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition3.Width = 110D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition4.Width = 110D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition5.Width = 110D;
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition6.Width = 110D;
            columnDefinition7.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition7.Width = 80D;
            layoutControlGroup17.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] { columnDefinition1, columnDefinition2, columnDefinition3, columnDefinition4, columnDefinition5, columnDefinition6, columnDefinition7 });
            rowDefinition1.Height = 17D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 26D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition3.Height = 26D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition4.Height = 26D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition5.Height = 26D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            layoutControlGroup17.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] { rowDefinition1, rowDefinition2, rowDefinition3, rowDefinition4, rowDefinition5 });
            layoutControlGroup17.Size = new System.Drawing.Size(806, 168);
            layoutControlGroup17.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            resources.ApplyResources(layoutControlGroup17, "layoutControlGroup17");
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txtIncome;
            layoutControlItem1.Location = new System.Drawing.Point(150, 17);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem1.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem1.Size = new System.Drawing.Size(110, 26);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // simpleLabelItem5
            // 
            simpleLabelItem5.Location = new System.Drawing.Point(150, 0);
            simpleLabelItem5.Name = "simpleLabelItem5";
            simpleLabelItem5.OptionsTableLayoutItem.ColumnIndex = 1;
            simpleLabelItem5.Size = new System.Drawing.Size(110, 17);
            resources.ApplyResources(simpleLabelItem5, "simpleLabelItem5");
            // 
            // layoutControlItem45
            // 
            layoutControlItem45.Control = txtCost;
            layoutControlItem45.Location = new System.Drawing.Point(260, 17);
            layoutControlItem45.Name = "layoutControlItem45";
            layoutControlItem45.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem45.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem45.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem45.Size = new System.Drawing.Size(110, 26);
            layoutControlItem45.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem45.TextVisible = false;
            // 
            // layoutControlItem46
            // 
            layoutControlItem46.Control = txtProfit;
            layoutControlItem46.Location = new System.Drawing.Point(370, 17);
            layoutControlItem46.Name = "layoutControlItem46";
            layoutControlItem46.OptionsTableLayoutItem.ColumnIndex = 3;
            layoutControlItem46.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem46.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem46.Size = new System.Drawing.Size(110, 26);
            layoutControlItem46.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem46.TextVisible = false;
            // 
            // layoutControlItem47
            // 
            layoutControlItem47.Control = txtProfitPerc;
            layoutControlItem47.Location = new System.Drawing.Point(480, 17);
            layoutControlItem47.Name = "layoutControlItem47";
            layoutControlItem47.OptionsTableLayoutItem.ColumnIndex = 4;
            layoutControlItem47.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem47.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem47.Size = new System.Drawing.Size(110, 26);
            layoutControlItem47.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem47.TextVisible = false;
            // 
            // layoutControlItem48
            // 
            layoutControlItem48.Control = textEdit1;
            layoutControlItem48.Location = new System.Drawing.Point(590, 17);
            layoutControlItem48.Name = "layoutControlItem48";
            layoutControlItem48.OptionsTableLayoutItem.ColumnIndex = 5;
            layoutControlItem48.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem48.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem48.Size = new System.Drawing.Size(110, 26);
            layoutControlItem48.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem48.TextVisible = false;
            // 
            // simpleLabelItem6
            // 
            simpleLabelItem6.Location = new System.Drawing.Point(260, 0);
            simpleLabelItem6.Name = "simpleLabelItem6";
            simpleLabelItem6.OptionsTableLayoutItem.ColumnIndex = 2;
            simpleLabelItem6.Size = new System.Drawing.Size(110, 17);
            resources.ApplyResources(simpleLabelItem6, "simpleLabelItem6");
            // 
            // simpleLabelItem7
            // 
            simpleLabelItem7.Location = new System.Drawing.Point(370, 0);
            simpleLabelItem7.Name = "simpleLabelItem7";
            simpleLabelItem7.OptionsTableLayoutItem.ColumnIndex = 3;
            simpleLabelItem7.Size = new System.Drawing.Size(110, 17);
            resources.ApplyResources(simpleLabelItem7, "simpleLabelItem7");
            // 
            // simpleLabelItem8
            // 
            simpleLabelItem8.Location = new System.Drawing.Point(480, 0);
            simpleLabelItem8.Name = "simpleLabelItem8";
            simpleLabelItem8.OptionsTableLayoutItem.ColumnIndex = 4;
            simpleLabelItem8.Size = new System.Drawing.Size(110, 17);
            resources.ApplyResources(simpleLabelItem8, "simpleLabelItem8");
            // 
            // simpleLabelItem9
            // 
            simpleLabelItem9.Location = new System.Drawing.Point(590, 0);
            simpleLabelItem9.Name = "simpleLabelItem9";
            simpleLabelItem9.OptionsTableLayoutItem.ColumnIndex = 5;
            simpleLabelItem9.Size = new System.Drawing.Size(110, 17);
            resources.ApplyResources(simpleLabelItem9, "simpleLabelItem9");
            // 
            // simpleLabelItem10
            // 
            simpleLabelItem10.Location = new System.Drawing.Point(0, 17);
            simpleLabelItem10.Name = "simpleLabelItem10";
            simpleLabelItem10.OptionsTableLayoutItem.RowIndex = 1;
            simpleLabelItem10.Size = new System.Drawing.Size(150, 26);
            resources.ApplyResources(simpleLabelItem10, "simpleLabelItem10");
            // 
            // layoutControlItem49
            // 
            layoutControlItem49.Control = txtFixIncome;
            layoutControlItem49.Location = new System.Drawing.Point(150, 43);
            layoutControlItem49.Name = "layoutControlItem49";
            layoutControlItem49.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem49.OptionsTableLayoutItem.RowIndex = 2;
            layoutControlItem49.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem49.Size = new System.Drawing.Size(110, 26);
            layoutControlItem49.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem49.TextVisible = false;
            // 
            // layoutControlItem50
            // 
            layoutControlItem50.Control = txtFixCost;
            layoutControlItem50.Location = new System.Drawing.Point(260, 43);
            layoutControlItem50.Name = "layoutControlItem50";
            layoutControlItem50.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem50.OptionsTableLayoutItem.RowIndex = 2;
            layoutControlItem50.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem50.Size = new System.Drawing.Size(110, 26);
            layoutControlItem50.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem50.TextVisible = false;
            // 
            // layoutControlItem51
            // 
            layoutControlItem51.Control = txtFixProfit;
            layoutControlItem51.Location = new System.Drawing.Point(370, 43);
            layoutControlItem51.Name = "layoutControlItem51";
            layoutControlItem51.OptionsTableLayoutItem.ColumnIndex = 3;
            layoutControlItem51.OptionsTableLayoutItem.RowIndex = 2;
            layoutControlItem51.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem51.Size = new System.Drawing.Size(110, 26);
            layoutControlItem51.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem51.TextVisible = false;
            // 
            // layoutControlItem52
            // 
            layoutControlItem52.Control = txtFixProfitPerc;
            layoutControlItem52.Location = new System.Drawing.Point(480, 43);
            layoutControlItem52.Name = "layoutControlItem52";
            layoutControlItem52.OptionsTableLayoutItem.ColumnIndex = 4;
            layoutControlItem52.OptionsTableLayoutItem.RowIndex = 2;
            layoutControlItem52.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem52.Size = new System.Drawing.Size(110, 26);
            layoutControlItem52.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem52.TextVisible = false;
            // 
            // layoutControlItem53
            // 
            layoutControlItem53.Control = textEdit2;
            layoutControlItem53.Location = new System.Drawing.Point(590, 43);
            layoutControlItem53.Name = "layoutControlItem53";
            layoutControlItem53.OptionsTableLayoutItem.ColumnIndex = 5;
            layoutControlItem53.OptionsTableLayoutItem.RowIndex = 2;
            layoutControlItem53.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem53.Size = new System.Drawing.Size(110, 26);
            layoutControlItem53.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem53.TextVisible = false;
            // 
            // layoutControlItem54
            // 
            layoutControlItem54.Control = chkFixPricesLock;
            layoutControlItem54.Location = new System.Drawing.Point(700, 43);
            layoutControlItem54.Name = "layoutControlItem54";
            layoutControlItem54.OptionsTableLayoutItem.ColumnIndex = 6;
            layoutControlItem54.OptionsTableLayoutItem.RowIndex = 2;
            layoutControlItem54.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem54.Size = new System.Drawing.Size(80, 26);
            layoutControlItem54.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem54.TextVisible = false;
            // 
            // simpleLabelItem11
            // 
            simpleLabelItem11.Location = new System.Drawing.Point(0, 69);
            simpleLabelItem11.Name = "simpleLabelItem11";
            simpleLabelItem11.OptionsTableLayoutItem.RowIndex = 3;
            simpleLabelItem11.Size = new System.Drawing.Size(150, 26);
            resources.ApplyResources(simpleLabelItem11, "simpleLabelItem11");
            // 
            // layoutControlItem55
            // 
            layoutControlItem55.Control = txtNegotiatedIncome;
            layoutControlItem55.Location = new System.Drawing.Point(150, 69);
            layoutControlItem55.Name = "layoutControlItem55";
            layoutControlItem55.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem55.OptionsTableLayoutItem.RowIndex = 3;
            layoutControlItem55.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem55.Size = new System.Drawing.Size(110, 26);
            layoutControlItem55.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem55.TextVisible = false;
            // 
            // layoutControlItem56
            // 
            layoutControlItem56.Control = txtNegotiatedCost;
            layoutControlItem56.Location = new System.Drawing.Point(260, 69);
            layoutControlItem56.Name = "layoutControlItem56";
            layoutControlItem56.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem56.OptionsTableLayoutItem.RowIndex = 3;
            layoutControlItem56.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem56.Size = new System.Drawing.Size(110, 26);
            layoutControlItem56.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem56.TextVisible = false;
            // 
            // layoutControlItem57
            // 
            layoutControlItem57.Control = txtNegotiatedProfit;
            layoutControlItem57.Location = new System.Drawing.Point(370, 69);
            layoutControlItem57.Name = "layoutControlItem57";
            layoutControlItem57.OptionsTableLayoutItem.ColumnIndex = 3;
            layoutControlItem57.OptionsTableLayoutItem.RowIndex = 3;
            layoutControlItem57.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem57.Size = new System.Drawing.Size(110, 26);
            layoutControlItem57.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem57.TextVisible = false;
            // 
            // simpleLabelItem12
            // 
            simpleLabelItem12.Location = new System.Drawing.Point(0, 95);
            simpleLabelItem12.Name = "simpleLabelItem12";
            simpleLabelItem12.OptionsTableLayoutItem.RowIndex = 4;
            simpleLabelItem12.Size = new System.Drawing.Size(150, 26);
            resources.ApplyResources(simpleLabelItem12, "simpleLabelItem12");
            // 
            // layoutControlItem58
            // 
            layoutControlItem58.Control = txtContractIncome;
            layoutControlItem58.Location = new System.Drawing.Point(150, 95);
            layoutControlItem58.Name = "layoutControlItem58";
            layoutControlItem58.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem58.OptionsTableLayoutItem.RowIndex = 4;
            layoutControlItem58.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem58.Size = new System.Drawing.Size(110, 26);
            layoutControlItem58.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem58.TextVisible = false;
            // 
            // layoutControlItem59
            // 
            layoutControlItem59.Control = txtContractCost;
            layoutControlItem59.Location = new System.Drawing.Point(260, 95);
            layoutControlItem59.Name = "layoutControlItem59";
            layoutControlItem59.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem59.OptionsTableLayoutItem.RowIndex = 4;
            layoutControlItem59.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem59.Size = new System.Drawing.Size(110, 26);
            layoutControlItem59.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem59.TextVisible = false;
            // 
            // layoutControlItem60
            // 
            layoutControlItem60.Control = txtContractProfit;
            layoutControlItem60.Location = new System.Drawing.Point(370, 95);
            layoutControlItem60.Name = "layoutControlItem60";
            layoutControlItem60.OptionsTableLayoutItem.ColumnIndex = 3;
            layoutControlItem60.OptionsTableLayoutItem.RowIndex = 4;
            layoutControlItem60.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem60.Size = new System.Drawing.Size(110, 26);
            layoutControlItem60.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem60.TextVisible = false;
            // 
            // layoutControlItem61
            // 
            layoutControlItem61.Control = txtContractProfitPerc;
            layoutControlItem61.Location = new System.Drawing.Point(480, 95);
            layoutControlItem61.Name = "layoutControlItem61";
            layoutControlItem61.OptionsTableLayoutItem.ColumnIndex = 4;
            layoutControlItem61.OptionsTableLayoutItem.RowIndex = 4;
            layoutControlItem61.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem61.Size = new System.Drawing.Size(110, 26);
            layoutControlItem61.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem61.TextVisible = false;
            // 
            // layoutControlItem62
            // 
            layoutControlItem62.Control = textEdit3;
            layoutControlItem62.Location = new System.Drawing.Point(590, 95);
            layoutControlItem62.Name = "layoutControlItem62";
            layoutControlItem62.OptionsTableLayoutItem.ColumnIndex = 5;
            layoutControlItem62.OptionsTableLayoutItem.RowIndex = 4;
            layoutControlItem62.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem62.Size = new System.Drawing.Size(110, 26);
            layoutControlItem62.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem62.TextVisible = false;
            // 
            // layoutControlItem63
            // 
            layoutControlItem63.Control = chkBudgetLock;
            layoutControlItem63.Location = new System.Drawing.Point(700, 95);
            layoutControlItem63.Name = "layoutControlItem63";
            layoutControlItem63.OptionsTableLayoutItem.ColumnIndex = 6;
            layoutControlItem63.OptionsTableLayoutItem.RowIndex = 4;
            layoutControlItem63.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem63.Size = new System.Drawing.Size(80, 26);
            layoutControlItem63.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem63.TextVisible = false;
            // 
            // layoutControlItem64
            // 
            layoutControlItem64.Control = gridControl2;
            layoutControlItem64.Location = new System.Drawing.Point(0, 571);
            layoutControlItem64.MinSize = new System.Drawing.Size(606, 156);
            layoutControlItem64.Name = "layoutControlItem64";
            layoutControlItem64.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem64.Size = new System.Drawing.Size(975, 156);
            layoutControlItem64.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem64.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem64.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(806, 0);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(169, 571);
            // 
            // tabCalculation
            // 
            resources.ApplyResources(tabCalculation, "tabCalculation");
            tabCalculation.Controls.Add(layoutProjectSettings);
            tabCalculation.Name = "tabCalculation";
            // 
            // layoutProjectSettings
            // 
            layoutProjectSettings.Controls.Add(lookUpCurrency);
            layoutProjectSettings.Controls.Add(chkAdditionGroup);
            layoutProjectSettings.Controls.Add(txtMaxDeposit);
            layoutProjectSettings.Controls.Add(txtDeposit);
            resources.ApplyResources(layoutProjectSettings, "layoutProjectSettings");
            layoutProjectSettings.Name = "layoutProjectSettings";
            layoutProjectSettings.Root = layoutControlGroup5;
            // 
            // lookUpCurrency
            // 
            lookUpCurrency.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "CurrencyCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(lookUpCurrency, "lookUpCurrency");
            lookUpCurrency.Name = "lookUpCurrency";
            lookUpCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpCurrency.Properties.Buttons")) });
            lookUpCurrency.Properties.ShowFooter = false;
            lookUpCurrency.Properties.ShowHeader = false;
            lookUpCurrency.StyleController = layoutProjectSettings;
            // 
            // chkAdditionGroup
            // 
            chkAdditionGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "UseAdditionGroups", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(chkAdditionGroup, "chkAdditionGroup");
            chkAdditionGroup.Name = "chkAdditionGroup";
            chkAdditionGroup.Properties.Caption = resources.GetString("chkAdditionGroup.Properties.Caption");
            chkAdditionGroup.StyleController = layoutProjectSettings;
            // 
            // txtMaxDeposit
            // 
            txtMaxDeposit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "MaxDepositPercent", true));
            resources.ApplyResources(txtMaxDeposit, "txtMaxDeposit");
            txtMaxDeposit.Name = "txtMaxDeposit";
            txtMaxDeposit.Properties.DisplayFormat.FormatString = "n2";
            txtMaxDeposit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtMaxDeposit.Properties.EditFormat.FormatString = "n2";
            txtMaxDeposit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtMaxDeposit.StyleController = layoutProjectSettings;
            // 
            // txtDeposit
            // 
            txtDeposit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "DepositPercent", true));
            resources.ApplyResources(txtDeposit, "txtDeposit");
            txtDeposit.Name = "txtDeposit";
            txtDeposit.Properties.DisplayFormat.FormatString = "n2";
            txtDeposit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDeposit.Properties.EditFormat.FormatString = "n2";
            txtDeposit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDeposit.StyleController = layoutProjectSettings;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup5.GroupBordersVisible = false;
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem2, layoutControlGroup6, layoutControlGroup7, layoutControlGroup8 });
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlGroup5.Size = new System.Drawing.Size(500, 674);
            layoutControlGroup5.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(0, 245);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(494, 423);
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4, layoutControlItem5 });
            layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup6.Name = "layoutControlGroup6";
            layoutControlGroup6.Size = new System.Drawing.Size(494, 99);
            layoutControlGroup6.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            resources.ApplyResources(layoutControlGroup6, "layoutControlGroup6");
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = txtDeposit;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem4.Size = new System.Drawing.Size(468, 26);
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = txtMaxDeposit;
            layoutControlItem5.Location = new System.Drawing.Point(0, 26);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem5.Size = new System.Drawing.Size(468, 26);
            resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
            // 
            // layoutControlGroup7
            // 
            layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem6 });
            layoutControlGroup7.Location = new System.Drawing.Point(0, 99);
            layoutControlGroup7.Name = "layoutControlGroup7";
            layoutControlGroup7.Size = new System.Drawing.Size(494, 73);
            layoutControlGroup7.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            resources.ApplyResources(layoutControlGroup7, "layoutControlGroup7");
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = lookUpCurrency;
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem6.Size = new System.Drawing.Size(468, 26);
            resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
            // 
            // layoutControlGroup8
            // 
            layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem8x });
            layoutControlGroup8.Location = new System.Drawing.Point(0, 172);
            layoutControlGroup8.Name = "layoutControlGroup8";
            layoutControlGroup8.Size = new System.Drawing.Size(494, 73);
            layoutControlGroup8.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            resources.ApplyResources(layoutControlGroup8, "layoutControlGroup8");
            // 
            // layoutControlItem8x
            // 
            layoutControlItem8x.Control = chkAdditionGroup;
            layoutControlItem8x.Location = new System.Drawing.Point(0, 0);
            layoutControlItem8x.Name = "layoutControlItem8x";
            layoutControlItem8x.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem8x.Size = new System.Drawing.Size(468, 26);
            resources.ApplyResources(layoutControlItem8x, "layoutControlItem8x");
            layoutControlItem8x.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8x.TextVisible = false;
            // 
            // tabContact
            // 
            tabContact.Name = "tabContact";
            resources.ApplyResources(tabContact, "tabContact");
            // 
            // tabTender
            // 
            tabTender.Controls.Add(gridControl1);
            tabTender.Name = "tabTender";
            resources.ApplyResources(tabTender, "tabTender");
            // 
            // gridControl1
            // 
            gridControl1.DataSource = bindSrcProjectTender;
            resources.ApplyResources(gridControl1, "gridControl1");
            gridControl1.MainView = grdvMetadataTenders;
            gridControl1.Name = "gridControl1";
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvMetadataTenders });
            // 
            // bindSrcProjectTender
            // 
            bindSrcProjectTender.DataSource = typeof(ProjectTender);
            // 
            // grdvMetadataTenders
            // 
            grdvMetadataTenders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCompanyName, colAmount, colPLACE, colPERSOVERONE });
            grdvMetadataTenders.GridControl = gridControl1;
            grdvMetadataTenders.Name = "grdvMetadataTenders";
            grdvMetadataTenders.OptionsSelection.MultiSelect = true;
            grdvMetadataTenders.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            grdvMetadataTenders.OptionsView.ShowGroupPanel = false;
            grdvMetadataTenders.CustomDrawCell += grdvMetadataTenders_CustomDrawCell;
            // 
            // colCompanyName
            // 
            resources.ApplyResources(colCompanyName, "colCompanyName");
            colCompanyName.FieldName = "CompanyName";
            colCompanyName.Name = "colCompanyName";
            // 
            // colAmount
            // 
            resources.ApplyResources(colAmount, "colAmount");
            colAmount.DisplayFormat.FormatString = "n2";
            colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAmount.FieldName = "Amount";
            colAmount.Name = "colAmount";
            // 
            // colPLACE
            // 
            resources.ApplyResources(colPLACE, "colPLACE");
            colPLACE.FieldName = "Place";
            colPLACE.Name = "colPLACE";
            colPLACE.OptionsColumn.AllowEdit = false;
            colPLACE.OptionsColumn.AllowFocus = false;
            // 
            // colPERSOVERONE
            // 
            resources.ApplyResources(colPERSOVERONE, "colPERSOVERONE");
            colPERSOVERONE.DisplayFormat.FormatString = "n1";
            colPERSOVERONE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPERSOVERONE.FieldName = "PersOverOne";
            colPERSOVERONE.Name = "colPERSOVERONE";
            colPERSOVERONE.OptionsColumn.AllowEdit = false;
            colPERSOVERONE.OptionsColumn.AllowFocus = false;
            // 
            // tabPostnrPlan
            // 
            tabPostnrPlan.Name = "tabPostnrPlan";
            resources.ApplyResources(tabPostnrPlan, "tabPostnrPlan");
            // 
            // tabMeasurement
            // 
            tabMeasurement.Controls.Add(layoutControl3);
            tabMeasurement.Name = "tabMeasurement";
            resources.ApplyResources(tabMeasurement, "tabMeasurement");
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(btnAdditionFolder);
            layoutControl3.Controls.Add(checkEdit3);
            layoutControl3.Controls.Add(lookUpMeasurementSt);
            layoutControl3.Controls.Add(lookUpEdit2);
            layoutControl3.Controls.Add(checkEdit1);
            layoutControl3.Controls.Add(btnProjectFolder);
            resources.ApplyResources(layoutControl3, "layoutControl3");
            layoutControl3.Name = "layoutControl3";
            layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(548, 416, 650, 400);
            layoutControl3.Root = layoutControlGroup3;
            // 
            // btnAdditionFolder
            // 
            btnAdditionFolder.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "AdditionMeasurementReportPath", true));
            resources.ApplyResources(btnAdditionFolder, "btnAdditionFolder");
            btnAdditionFolder.Name = "btnAdditionFolder";
            btnAdditionFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            btnAdditionFolder.Properties.ReadOnly = true;
            btnAdditionFolder.StyleController = layoutControl3;
            // 
            // checkEdit3
            // 
            checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "SplitOnPostLevel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(checkEdit3, "checkEdit3");
            checkEdit3.Name = "checkEdit3";
            checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            checkEdit3.StyleController = layoutControl3;
            // 
            // lookUpMeasurementSt
            // 
            lookUpMeasurementSt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "MeasurementStatus", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(lookUpMeasurementSt, "lookUpMeasurementSt");
            lookUpMeasurementSt.Name = "lookUpMeasurementSt";
            lookUpMeasurementSt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpMeasurementSt.Properties.Buttons")) });
            lookUpMeasurementSt.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpMeasurementSt.Properties.Columns"), resources.GetString("lookUpMeasurementSt.Properties.Columns1"), (int)resources.GetObject("lookUpMeasurementSt.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("lookUpMeasurementSt.Properties.Columns3"), resources.GetString("lookUpMeasurementSt.Properties.Columns4"), (bool)resources.GetObject("lookUpMeasurementSt.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("lookUpMeasurementSt.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("lookUpMeasurementSt.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("lookUpMeasurementSt.Properties.Columns8"))});
            lookUpMeasurementSt.Properties.DataSource = bindSrcMeasurementStatus;
            lookUpMeasurementSt.Properties.DisplayMember = "Text";
            lookUpMeasurementSt.Properties.ShowFooter = false;
            lookUpMeasurementSt.Properties.ShowHeader = false;
            lookUpMeasurementSt.Properties.ValueMember = "Value";
            lookUpMeasurementSt.StyleController = layoutControl3;
            // 
            // bindSrcMeasurementStatus
            // 
            bindSrcMeasurementStatus.DataSource = typeof(Domain.Custom.ListItem);
            // 
            // lookUpEdit2
            // 
            lookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "MeasurementReportFileTemplate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(lookUpEdit2, "lookUpEdit2");
            lookUpEdit2.Name = "lookUpEdit2";
            lookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpEdit2.Properties.Buttons")) });
            lookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpEdit2.Properties.Columns"), resources.GetString("lookUpEdit2.Properties.Columns1"))});
            lookUpEdit2.Properties.DataSource = bindSrcMeasureReportTemplate;
            lookUpEdit2.Properties.DisplayMember = "Text";
            lookUpEdit2.Properties.ShowFooter = false;
            lookUpEdit2.Properties.ShowHeader = false;
            lookUpEdit2.Properties.ValueMember = "Value";
            lookUpEdit2.StyleController = layoutControl3;
            // 
            // bindSrcMeasureReportTemplate
            // 
            bindSrcMeasureReportTemplate.DataSource = typeof(Domain.Custom.ListItem);
            // 
            // checkEdit1
            // 
            checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "SplitOn1StChapterLevel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(checkEdit1, "checkEdit1");
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            checkEdit1.StyleController = layoutControl3;
            // 
            // btnProjectFolder
            // 
            btnProjectFolder.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "MeasurementReportPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(btnProjectFolder, "btnProjectFolder");
            btnProjectFolder.Name = "btnProjectFolder";
            btnProjectFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            btnProjectFolder.Properties.ReadOnly = true;
            btnProjectFolder.StyleController = layoutControl3;
            btnProjectFolder.ButtonClick += btnProjectFolder_ButtonClick;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, groupMeasureReports, groupMeasurement });
            layoutControlGroup3.Name = "Root";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlGroup3.Size = new System.Drawing.Size(800, 674);
            layoutControlGroup3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(0, 246);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(794, 422);
            // 
            // groupMeasureReports
            // 
            groupMeasureReports.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem7, layoutControlItem8, layoutControlItem9, layoutControlItem65, layoutControlItem3 });
            groupMeasureReports.Location = new System.Drawing.Point(0, 71);
            groupMeasureReports.Name = "groupMeasureReports";
            groupMeasureReports.Size = new System.Drawing.Size(794, 175);
            groupMeasureReports.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            resources.ApplyResources(groupMeasureReports, "groupMeasureReports");
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = btnProjectFolder;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem7.Size = new System.Drawing.Size(768, 26);
            resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = checkEdit1;
            layoutControlItem8.Location = new System.Drawing.Point(0, 26);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem8.Size = new System.Drawing.Size(768, 26);
            resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = lookUpEdit2;
            layoutControlItem9.Location = new System.Drawing.Point(0, 102);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem9.Size = new System.Drawing.Size(768, 26);
            resources.ApplyResources(layoutControlItem9, "layoutControlItem9");
            // 
            // layoutControlItem65
            // 
            layoutControlItem65.Control = checkEdit3;
            layoutControlItem65.Location = new System.Drawing.Point(0, 52);
            layoutControlItem65.Name = "layoutControlItem65";
            layoutControlItem65.Size = new System.Drawing.Size(768, 24);
            resources.ApplyResources(layoutControlItem65, "layoutControlItem65");
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = btnAdditionFolder;
            layoutControlItem3.Location = new System.Drawing.Point(0, 76);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem3.Size = new System.Drawing.Size(768, 26);
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            // 
            // groupMeasurement
            // 
            groupMeasurement.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem10 });
            groupMeasurement.Location = new System.Drawing.Point(0, 0);
            groupMeasurement.Name = "groupMeasurement";
            groupMeasurement.Size = new System.Drawing.Size(794, 71);
            groupMeasurement.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            resources.ApplyResources(groupMeasurement, "groupMeasurement");
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = lookUpMeasurementSt;
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(768, 24);
            resources.ApplyResources(layoutControlItem10, "layoutControlItem10");
            // 
            // tabProjectUsers
            // 
            tabProjectUsers.Name = "tabProjectUsers";
            resources.ApplyResources(tabProjectUsers, "tabProjectUsers");
            // 
            // tabDocuments
            // 
            tabDocuments.Name = "tabDocuments";
            resources.ApplyResources(tabDocuments, "tabDocuments");
            // 
            // tabProjectArea
            // 
            tabProjectArea.Name = "tabProjectArea";
            resources.ApplyResources(tabProjectArea, "tabProjectArea");
            // 
            // tabGeminiConnectedProjectDetails
            // 
            tabGeminiConnectedProjectDetails.Name = "tabGeminiConnectedProjectDetails";
            resources.ApplyResources(tabGeminiConnectedProjectDetails, "tabGeminiConnectedProjectDetails");
            // 
            // tabCustomFields
            // 
            tabCustomFields.Controls.Add(gridCustomFields);
            tabCustomFields.Name = "tabCustomFields";
            resources.ApplyResources(tabCustomFields, "tabCustomFields");
            tabCustomFields.PageVisible = false;
            // 
            // gridCustomFields
            // 
            resources.ApplyResources(gridCustomFields, "gridCustomFields");
            gridCustomFields.Name = "gridCustomFields";
            // 
            // labelControl12
            // 
            resources.ApplyResources(labelControl12, "labelControl12");
            labelControl12.Name = "labelControl12";
            // 
            // textEdit11
            // 
            resources.ApplyResources(textEdit11, "textEdit11");
            textEdit11.Name = "textEdit11";
            // 
            // labelControl13
            // 
            resources.ApplyResources(labelControl13, "labelControl13");
            labelControl13.Name = "labelControl13";
            // 
            // labelControl14
            // 
            resources.ApplyResources(labelControl14, "labelControl14");
            labelControl14.Name = "labelControl14";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(labelControl15);
            groupBox2.Controls.Add(textEdit12);
            groupBox2.Controls.Add(labelControl16);
            groupBox2.Controls.Add(textEdit13);
            groupBox2.Controls.Add(labelControl12);
            groupBox2.Controls.Add(textEdit11);
            groupBox2.Controls.Add(textEdit14);
            groupBox2.Controls.Add(labelControl13);
            groupBox2.Controls.Add(textEdit15);
            groupBox2.Controls.Add(labelControl14);
            groupBox2.Controls.Add(textEdit16);
            groupBox2.Controls.Add(labelControl17);
            groupBox2.Controls.Add(labelControl18);
            groupBox2.Controls.Add(textEdit17);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // labelControl15
            // 
            resources.ApplyResources(labelControl15, "labelControl15");
            labelControl15.Name = "labelControl15";
            // 
            // textEdit12
            // 
            resources.ApplyResources(textEdit12, "textEdit12");
            textEdit12.Name = "textEdit12";
            // 
            // labelControl16
            // 
            resources.ApplyResources(labelControl16, "labelControl16");
            labelControl16.Name = "labelControl16";
            // 
            // textEdit13
            // 
            resources.ApplyResources(textEdit13, "textEdit13");
            textEdit13.Name = "textEdit13";
            // 
            // textEdit14
            // 
            resources.ApplyResources(textEdit14, "textEdit14");
            textEdit14.Name = "textEdit14";
            // 
            // textEdit15
            // 
            resources.ApplyResources(textEdit15, "textEdit15");
            textEdit15.Name = "textEdit15";
            // 
            // textEdit16
            // 
            resources.ApplyResources(textEdit16, "textEdit16");
            textEdit16.Name = "textEdit16";
            // 
            // labelControl17
            // 
            resources.ApplyResources(labelControl17, "labelControl17");
            labelControl17.Name = "labelControl17";
            // 
            // labelControl18
            // 
            resources.ApplyResources(labelControl18, "labelControl18");
            labelControl18.Name = "labelControl18";
            // 
            // textEdit17
            // 
            resources.ApplyResources(textEdit17, "textEdit17");
            textEdit17.Name = "textEdit17";
            // 
            // textEdit18
            // 
            resources.ApplyResources(textEdit18, "textEdit18");
            textEdit18.Name = "textEdit18";
            // 
            // simpleButton3
            // 
            resources.ApplyResources(simpleButton3, "simpleButton3");
            simpleButton3.Name = "simpleButton3";
            // 
            // simpleButton4
            // 
            resources.ApplyResources(simpleButton4, "simpleButton4");
            simpleButton4.Name = "simpleButton4";
            // 
            // textEdit19
            // 
            resources.ApplyResources(textEdit19, "textEdit19");
            textEdit19.Name = "textEdit19";
            // 
            // buttonEdit2
            // 
            resources.ApplyResources(buttonEdit2, "buttonEdit2");
            buttonEdit2.Name = "buttonEdit2";
            buttonEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            // 
            // labelControl19
            // 
            resources.ApplyResources(labelControl19, "labelControl19");
            labelControl19.Name = "labelControl19";
            // 
            // labelControl20
            // 
            resources.ApplyResources(labelControl20, "labelControl20");
            labelControl20.Name = "labelControl20";
            // 
            // labelControl21
            // 
            resources.ApplyResources(labelControl21, "labelControl21");
            labelControl21.Name = "labelControl21";
            // 
            // labelControl22
            // 
            resources.ApplyResources(labelControl22, "labelControl22");
            labelControl22.Name = "labelControl22";
            // 
            // textEdit20
            // 
            resources.ApplyResources(textEdit20, "textEdit20");
            textEdit20.Name = "textEdit20";
            // 
            // lookUpWorker
            // 
            resources.ApplyResources(lookUpWorker, "lookUpWorker");
            lookUpWorker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "ProjectLeaderName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            lookUpWorker.Name = "lookUpWorker";
            lookUpWorker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpEdit1.Properties.Buttons")) });
            lookUpWorker.StyleController = layoutProjectInfo;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = lookUpWorker;
            layoutControlItem12.Location = new System.Drawing.Point(0, 76);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem12.Size = new System.Drawing.Size(780, 26);
            resources.ApplyResources(layoutControlItem12, "layoutControlItem12");
            // 
            // MetadataView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(xtraTabControl1);
            Name = "MetadataView";
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutProjectInfo).EndInit();
            layoutProjectInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dateOfferDeadline.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateOfferDeadline.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProject).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSentBy.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)editContractType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcContractType).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpCustomerPerson.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcCustomerContactPerson).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl2).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcBudgetIncomeSummary).EndInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateProjectEndDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateProjectEndDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtIncome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcBudgetSummary).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtProjectName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerProjNum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpCustome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpProjectStatus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProjectStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateProjectStartDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateProjectStartDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateOfferActualDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateOfferActualDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOfferNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtProjectNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkPriority.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCost.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtProfit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtProfitPerc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtFixIncome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtFixCost.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtFixProfit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtFixProfitPerc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkFixPricesLock.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNegotiatedIncome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNegotiatedCost.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNegotiatedProfit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContractIncome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContractCost.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContractProfit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContractProfitPerc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkBudgetLock.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemSentBy).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem29).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem30).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem32).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem34).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem35).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem37).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem39).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem41).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem31).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem33).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem66).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem36).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup17).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem45).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem46).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem47).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem48).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem49).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem50).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem51).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem52).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem53).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem54).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem55).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem56).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem57).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem58).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem59).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem60).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem61).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem62).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem63).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem64).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            tabCalculation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutProjectSettings).EndInit();
            layoutProjectSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lookUpCurrency.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkAdditionGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMaxDeposit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDeposit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8x).EndInit();
            tabTender.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProjectTender).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdvMetadataTenders).EndInit();
            tabMeasurement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnAdditionFolder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpMeasurementSt.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasureReportTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnProjectFolder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupMeasureReports).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem65).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupMeasurement).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            tabCustomFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridCustomFields).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit11.Properties).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit12.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit13.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit14.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit15.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit16.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit17.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit18.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit19.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit20.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpWorker.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ResumeLayout(false);
        }
    }
}
