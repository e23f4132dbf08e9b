using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Misazo.MeldeVan.Invoicing.Properties;

namespace Misazo.MeldeVan.Invoicing.Views.InvoicingPlan;

partial class InvoicingPlanView
{
    private IContainer? components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        components = new Container();
        barManager1 = new BarManager(components);
        bar1 = new Bar();
        btnAdd = new BarButtonItem();
        btnAddClosing = new BarButtonItem();
        editFirstDate = new BarEditItem();
        repositoryDate = new RepositoryItemDateEdit();
        editMonthCount = new BarEditItem();
        editDepositPercent = new BarEditItem();
        editMaxDepositPercent = new BarEditItem();
        repositorySpin = new RepositoryItemTextEdit();
        btnFill = new BarButtonItem();
        btnGenerate = new BarButtonItem();
        btnPrint = new BarButtonItem();
        barDockControlTop = new BarDockControl();
        gridControl1 = new GridControl();
        bindSrcPlans = new BindingSource(components);
        gridPlans = new Misazo.MeldeVan.Controls.GridView();
        colPeriod = new GridColumn();
        colDate = new GridColumn();
        colTypeName = new GridColumn();
        colPeriodAmount = new GridColumn();
        colDepositPeriodAmount = new GridColumn();
        colVatAmount = new GridColumn();
        colAmountVatIncluded = new GridColumn();
        colInvoicedPercent = new GridColumn();
        colExternalNotes = new GridColumn();

        ((ISupportInitialize)barManager1).BeginInit();
        ((ISupportInitialize)repositoryDate).BeginInit();
        ((ISupportInitialize)repositorySpin).BeginInit();
        ((ISupportInitialize)gridControl1).BeginInit();
        ((ISupportInitialize)bindSrcPlans).BeginInit();
        ((ISupportInitialize)gridPlans).BeginInit();
        SuspendLayout();
        //
        // barManager1
        //
        barManager1.Bars.AddRange(new Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.Form = this;
        barManager1.Items.AddRange(new BarItem[] { btnAdd, btnAddClosing, editFirstDate, editMonthCount, btnFill, btnGenerate, btnPrint, editDepositPercent, editMaxDepositPercent });
        barManager1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryDate, repositorySpin });
        //
        // bar1
        //
        bar1.BarName = "Tools";
        bar1.DockStyle = BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(btnAdd),
            new LinkPersistInfo(btnAddClosing),
            new LinkPersistInfo(editFirstDate),
            new LinkPersistInfo(editMonthCount),
            new LinkPersistInfo(btnFill),
            new LinkPersistInfo(btnGenerate),
            new LinkPersistInfo(btnPrint),
            new LinkPersistInfo(editDepositPercent),
            new LinkPersistInfo(editMaxDepositPercent) });
        bar1.Text = Resources.Tools;
        //
        // bar items
        //
        btnAdd.Caption = Resources.InvoicingPlanRegular;
        btnAdd.Name = "btnAdd";
        btnAddClosing.Caption = Resources.InvoicingPlanClosing;
        btnAddClosing.Name = "btnAddClosing";
        editFirstDate.Caption = Resources.InvoiceDate;
        editFirstDate.Edit = repositoryDate;
        editFirstDate.Name = "editFirstDate";
        editMonthCount.Caption = Resources.Months;
        editMonthCount.Edit = repositorySpin;
        editMonthCount.Name = "editMonthCount";
        btnFill.Caption = Resources.Fill;
        btnFill.Name = "btnFill";
        btnGenerate.Caption = Resources.ProductionPlan;
        btnGenerate.Name = "btnGenerate";
        btnPrint.Caption = Resources.Print;
        btnPrint.Name = "btnPrint";
        editDepositPercent.Caption = Resources.DepositPercent;
        editDepositPercent.Edit = repositorySpin;
        editDepositPercent.Name = "editDepositPercent";
        editMaxDepositPercent.Caption = Resources.MaxDepositPercent;
        editMaxDepositPercent.Edit = repositorySpin;
        editMaxDepositPercent.Name = "editMaxDepositPercent";
        repositoryDate.Name = "repositoryDate";
        repositorySpin.Name = "repositorySpin";
        //
        // barDockControlTop
        //
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Manager = barManager1;
        //
        // gridControl1
        //
        gridControl1.DataSource = bindSrcPlans;
        gridControl1.Dock = DockStyle.Fill;
        gridControl1.MainView = gridPlans;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridPlans });
        //
        // bindSrcPlans
        //
        bindSrcPlans.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.InvoicingPlan);
        //
        // gridPlans
        //
        gridPlans.Columns.AddRange(new GridColumn[] { colPeriod, colDate, colTypeName, colPeriodAmount, colDepositPeriodAmount, colVatAmount, colAmountVatIncluded, colInvoicedPercent, colExternalNotes });
        gridPlans.GridControl = gridControl1;
        gridPlans.Name = "gridPlans";
        gridPlans.OptionsView.ShowGroupPanel = false;
        //
        // columns
        //
        colPeriod.FieldName = "Period";
        colPeriod.Name = "colPeriod";
        colPeriod.OptionsColumn.AllowEdit = false;
        colPeriod.Visible = true;
        colPeriod.VisibleIndex = 0;
        colDate.Caption = Resources.InvoiceDate;
        colDate.FieldName = "Date";
        colDate.Name = "colDate";
        colDate.Visible = true;
        colDate.VisibleIndex = 1;
        colTypeName.FieldName = "TypeName";
        colTypeName.Name = "colTypeName";
        colTypeName.OptionsColumn.AllowEdit = false;
        colTypeName.Visible = true;
        colTypeName.VisibleIndex = 2;
        colPeriodAmount.Caption = Resources.Amount;
        colPeriodAmount.FieldName = "PeriodAmount";
        colPeriodAmount.Name = "colPeriodAmount";
        colPeriodAmount.Visible = true;
        colPeriodAmount.VisibleIndex = 3;
        colDepositPeriodAmount.Caption = Resources.Deposit;
        colDepositPeriodAmount.FieldName = "DepositPeriodAmount";
        colDepositPeriodAmount.Name = "colDepositPeriodAmount";
        colDepositPeriodAmount.OptionsColumn.AllowEdit = false;
        colDepositPeriodAmount.Visible = true;
        colDepositPeriodAmount.VisibleIndex = 4;
        colVatAmount.FieldName = "VatAmount";
        colVatAmount.Name = "colVatAmount";
        colVatAmount.OptionsColumn.AllowEdit = false;
        colVatAmount.Visible = true;
        colVatAmount.VisibleIndex = 5;
        colAmountVatIncluded.FieldName = "AmountVatIncluded";
        colAmountVatIncluded.Name = "colAmountVatIncluded";
        colAmountVatIncluded.OptionsColumn.AllowEdit = false;
        colAmountVatIncluded.Visible = true;
        colAmountVatIncluded.VisibleIndex = 6;
        colInvoicedPercent.Caption = Resources.ViewInvoicedPercent;
        colInvoicedPercent.FieldName = "InvoicedPercent";
        colInvoicedPercent.Name = "colInvoicedPercent";
        colInvoicedPercent.OptionsColumn.AllowEdit = false;
        colInvoicedPercent.Visible = true;
        colInvoicedPercent.VisibleIndex = 7;
        colExternalNotes.FieldName = "ExternalNotes";
        colExternalNotes.Name = "colExternalNotes";
        colExternalNotes.Visible = true;
        colExternalNotes.VisibleIndex = 8;
        //
        // InvoicingPlanView
        //
        Controls.Add(gridControl1);
        Controls.Add(barDockControlTop);
        Name = "InvoicingPlanView";
        Size = new System.Drawing.Size(900, 400);
        ((ISupportInitialize)barManager1).EndInit();
        ((ISupportInitialize)repositoryDate).EndInit();
        ((ISupportInitialize)repositorySpin).EndInit();
        ((ISupportInitialize)gridControl1).EndInit();
        ((ISupportInitialize)bindSrcPlans).EndInit();
        ((ISupportInitialize)gridPlans).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private BarManager barManager1;
    private Bar bar1;
    private BarButtonItem btnAdd;
    private BarButtonItem btnAddClosing;
    private BarEditItem editFirstDate;
    private RepositoryItemDateEdit repositoryDate;
    private BarEditItem editMonthCount;
    private BarEditItem editDepositPercent;
    private BarEditItem editMaxDepositPercent;
    private RepositoryItemTextEdit repositorySpin;
    private BarButtonItem btnFill;
    private BarButtonItem btnGenerate;
    private BarButtonItem btnPrint;
    private BarDockControl barDockControlTop;
    private GridControl gridControl1;
    private BindingSource bindSrcPlans;
    private Misazo.MeldeVan.Controls.GridView gridPlans;
    private GridColumn colPeriod;
    private GridColumn colDate;
    private GridColumn colTypeName;
    private GridColumn colPeriodAmount;
    private GridColumn colDepositPeriodAmount;
    private GridColumn colVatAmount;
    private GridColumn colAmountVatIncluded;
    private GridColumn colInvoicedPercent;
    private GridColumn colExternalNotes;
}
