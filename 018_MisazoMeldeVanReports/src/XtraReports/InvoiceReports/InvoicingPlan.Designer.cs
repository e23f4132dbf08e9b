using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports {
    [LocalizationAttribute("719a8501-b565-4635-ad1e-fd64af02b70b")]
    public class InvoicingPlan : DevExpress.XtraReports.UI.XtraReport {
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRSubreport xrHeader;
        private XRSubreport xrFooter;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcInvoicingPlan;
        private XRLabel xrLabel1;
        private XRTable xrTable1;
        private XRTableRow rowHeader;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell headDeposit;
        private XRTableCell headNeto;
        private XRTableCell xrTableCell10;
        private XRTableCell headTotalDeposit;
        private XRTableCell xrTableCell7;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable2;
        private XRTableRow rowItem;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell19;
        private XRTableCell cellDeposit;
        private XRTableCell cellNeto;
        private XRTableCell xrTableCell21;
        private XRTableCell cellTotalDeposit;
        private XRTableCell xrTableCell17;
        private ReportFooterBand ReportFooter;
        private XRTable xrTable3;
        private XRTableRow rowSum;
        private XRTableCell xrTableCell23;
        private XRTableCell sumDeposit;
        private XRTableCell sumNeto;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell25;
        private XRTable xrTable4;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell28;
        private XRTableCell cellBudgetSum;
        private XRTableCell cellDifference;
        private XRTableCell xrTableCell31;
        private XRTableCell sumTotalDeposit;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell11;

        public InvoicingPlan(InvoicingPlanReport model) {
            InitializeComponent();

            xrHeader.ReportSource = new XrHeader {
                AddProjectNumber = true,
                Company = model.Company,
                Project = model.Project,
                Container = xrHeader,
                HidePageNumber = true,
                ShowCustomerInfo = true,
            };

            xrFooter.ReportSource = new XrFooter {
                Company = model.Company,
                SpecialAllPages = true,
                PrintDate = false,
                Container = xrFooter,
                ShowSpecialPageNumber = true,
            };

            cellBudgetSum.Text = model.BudgetSum.ToString("n2");
            cellDifference.Text = model.Difference.ToString("n2");

            if (model.HideDeposit) {
                rowHeader.Cells.Remove(headDeposit);
                rowHeader.Cells.Remove(headNeto);
                rowHeader.Cells.Remove(headTotalDeposit);

                rowItem.Cells.Remove(cellDeposit);
                rowItem.Cells.Remove(cellNeto);
                rowItem.Cells.Remove(cellTotalDeposit);

                rowSum.Cells.Remove(sumDeposit);
                rowSum.Cells.Remove(sumNeto);
                rowSum.Cells.Remove(sumTotalDeposit);
            }

            bindSrcInvoicingPlan.DataSource = model.Plans;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(InvoicingPlan));
            XRSummary summaryPeriodAmount = new XRSummary();
            XRSummary summaryDeposit = new XRSummary();
            XRSummary summaryNeto = new XRSummary();
            XRSummary summaryVat = new XRSummary();
            XRSummary summaryVatIncluded = new XRSummary();
            Detail = new DetailBand();
            xrTable2 = new XRTable();
            rowItem = new XRTableRow();
            xrTableCell18 = new XRTableCell();
            xrTableCell15 = new XRTableCell();
            xrTableCell19 = new XRTableCell();
            xrTableCell12 = new XRTableCell();
            cellDeposit = new XRTableCell();
            cellNeto = new XRTableCell();
            xrTableCell21 = new XRTableCell();
            xrTableCell13 = new XRTableCell();
            cellTotalDeposit = new XRTableCell();
            xrTableCell17 = new XRTableCell();
            xrTableCell14 = new XRTableCell();
            TopMargin = new TopMarginBand();
            xrHeader = new XRSubreport();
            BottomMargin = new BottomMarginBand();
            xrFooter = new XRSubreport();
            bindSrcInvoicingPlan = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            xrLabel1 = new XRLabel();
            xrTable1 = new XRTable();
            rowHeader = new XRTableRow();
            xrTableCell8 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            xrTableCell1 = new XRTableCell();
            headDeposit = new XRTableCell();
            headNeto = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            headTotalDeposit = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            ReportHeader = new ReportHeaderBand();
            ReportFooter = new ReportFooterBand();
            xrTable4 = new XRTable();
            xrTableRow4 = new XRTableRow();
            xrTableCell28 = new XRTableCell();
            cellBudgetSum = new XRTableCell();
            xrTableCell31 = new XRTableCell();
            cellDifference = new XRTableCell();
            xrTable3 = new XRTable();
            rowSum = new XRTableRow();
            xrTableCell16 = new XRTableCell();
            xrTableCell20 = new XRTableCell();
            xrTableCell11 = new XRTableCell();
            xrTableCell23 = new XRTableCell();
            sumDeposit = new XRTableCell();
            sumNeto = new XRTableCell();
            xrTableCell26 = new XRTableCell();
            xrTableCell25 = new XRTableCell();
            sumTotalDeposit = new XRTableCell();
            xrTableCell9 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            ((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcInvoicingPlan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrTable2 });
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            Detail.StylePriority.UseFont = false;
            // 
            // xrTable2
            // 
            resources.ApplyResources(xrTable2, "xrTable2");
            xrTable2.Name = "xrTable2";
            xrTable2.Rows.AddRange(new XRTableRow[] { rowItem });
            // 
            // rowItem
            // 
            rowItem.Cells.AddRange(new XRTableCell[] { xrTableCell18, xrTableCell15, xrTableCell19, xrTableCell12, cellDeposit, cellNeto, xrTableCell21, xrTableCell13, cellTotalDeposit, xrTableCell17, xrTableCell14 });
            rowItem.Name = "rowItem";
            resources.ApplyResources(rowItem, "rowItem");
            // 
            // xrTableCell18
            // 
            xrTableCell18.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell18.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[SequenceNr]") });
            xrTableCell18.Name = "xrTableCell18";
            xrTableCell18.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell18.StylePriority.UseBorders = false;
            xrTableCell18.StylePriority.UsePadding = false;
            xrTableCell18.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell18, "xrTableCell18");
            // 
            // xrTableCell15
            // 
            xrTableCell15.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell15.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[TypeName]") });
            xrTableCell15.Name = "xrTableCell15";
            xrTableCell15.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell15.StylePriority.UseBorders = false;
            xrTableCell15.StylePriority.UsePadding = false;
            xrTableCell15.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell15, "xrTableCell15");
            // 
            // xrTableCell19
            // 
            xrTableCell19.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell19.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Date]") });
            xrTableCell19.Name = "xrTableCell19";
            xrTableCell19.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell19.StylePriority.UseBorders = false;
            xrTableCell19.StylePriority.UsePadding = false;
            xrTableCell19.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell19, "xrTableCell19");
            // 
            // xrTableCell12
            // 
            xrTableCell12.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell12.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PeriodAmount]") });
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell12.StylePriority.UseBorders = false;
            xrTableCell12.StylePriority.UsePadding = false;
            xrTableCell12.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell12, "xrTableCell12");
            // 
            // cellDeposit
            // 
            cellDeposit.Borders = BorderSide.Right | BorderSide.Bottom;
            cellDeposit.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[DepositPeriodAmount]") });
            cellDeposit.Name = "cellDeposit";
            cellDeposit.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            cellDeposit.StylePriority.UseBorders = false;
            cellDeposit.StylePriority.UsePadding = false;
            cellDeposit.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellDeposit, "cellDeposit");
            // 
            // cellNeto
            // 
            cellNeto.Borders = BorderSide.Right | BorderSide.Bottom;
            cellNeto.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[AfterDepositPeriodAmount]") });
            cellNeto.Name = "cellNeto";
            cellNeto.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            cellNeto.StylePriority.UseBorders = false;
            cellNeto.StylePriority.UsePadding = false;
            cellNeto.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellNeto, "cellNeto");
            // 
            // xrTableCell21
            // 
            xrTableCell21.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell21.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[VatAmount]") });
            xrTableCell21.Name = "xrTableCell21";
            xrTableCell21.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell21.StylePriority.UseBorders = false;
            xrTableCell21.StylePriority.UsePadding = false;
            xrTableCell21.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell21, "xrTableCell21");
            // 
            // xrTableCell13
            // 
            xrTableCell13.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell13.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[AmountVatIncluded]") });
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell13.StylePriority.UseBorders = false;
            xrTableCell13.StylePriority.UsePadding = false;
            xrTableCell13.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell13, "xrTableCell13");
            // 
            // cellTotalDeposit
            // 
            cellTotalDeposit.Borders = BorderSide.Right | BorderSide.Bottom;
            cellTotalDeposit.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[DepositTotalAmount]") });
            cellTotalDeposit.Name = "cellTotalDeposit";
            cellTotalDeposit.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            cellTotalDeposit.StylePriority.UseBorders = false;
            cellTotalDeposit.StylePriority.UsePadding = false;
            cellTotalDeposit.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellTotalDeposit, "cellTotalDeposit");
            // 
            // xrTableCell17
            // 
            xrTableCell17.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell17.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[AfterDepositTotalAmount]") });
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell17.StylePriority.UseBorders = false;
            xrTableCell17.StylePriority.UsePadding = false;
            xrTableCell17.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell17, "xrTableCell17");
            // 
            // xrTableCell14
            // 
            xrTableCell14.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell14.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[InvoicedPercent]") });
            xrTableCell14.Name = "xrTableCell14";
            xrTableCell14.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell14.StylePriority.UseBorders = false;
            xrTableCell14.StylePriority.UsePadding = false;
            xrTableCell14.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell14, "xrTableCell14");
            // 
            // TopMargin
            // 
            TopMargin.Controls.AddRange(new XRControl[] { xrHeader });
            resources.ApplyResources(TopMargin, "TopMargin");
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            // 
            // xrHeader
            // 
            resources.ApplyResources(xrHeader, "xrHeader");
            xrHeader.Name = "xrHeader";
            // 
            // BottomMargin
            // 
            BottomMargin.Controls.AddRange(new XRControl[] { xrFooter });
            resources.ApplyResources(BottomMargin, "BottomMargin");
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            // 
            // xrFooter
            // 
            resources.ApplyResources(xrFooter, "xrFooter");
            xrFooter.Name = "xrFooter";
            // 
            // bindSrcInvoicingPlan
            // 
            bindSrcInvoicingPlan.DataSource = typeof(Misazo.MeldeVan.Application.Reports.Models.InvoicingPlan);
            bindSrcInvoicingPlan.Name = "bindSrcInvoicingPlan";
            // 
            // xrLabel1
            // 
            resources.ApplyResources(xrLabel1, "xrLabel1");
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            // 
            // xrTable1
            // 
            resources.ApplyResources(xrTable1, "xrTable1");
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] { rowHeader });
            // 
            // rowHeader
            // 
            rowHeader.Cells.AddRange(new XRTableCell[] { xrTableCell8, xrTableCell4, xrTableCell5, xrTableCell1, headDeposit, headNeto, xrTableCell10, xrTableCell2, headTotalDeposit, xrTableCell7, xrTableCell3 });
            rowHeader.Name = "rowHeader";
            resources.ApplyResources(rowHeader, "rowHeader");
            // 
            // xrTableCell8
            // 
            resources.ApplyResources(xrTableCell8, "xrTableCell8");
            xrTableCell8.Borders = BorderSide.All;
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.StylePriority.UseBackColor = false;
            xrTableCell8.StylePriority.UseBorders = false;
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.StylePriority.UseForeColor = false;
            xrTableCell8.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell4
            // 
            resources.ApplyResources(xrTableCell4, "xrTableCell4");
            xrTableCell4.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.StylePriority.UseBackColor = false;
            xrTableCell4.StylePriority.UseBorders = false;
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.StylePriority.UseForeColor = false;
            xrTableCell4.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell5
            // 
            resources.ApplyResources(xrTableCell5, "xrTableCell5");
            xrTableCell5.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.StylePriority.UseBackColor = false;
            xrTableCell5.StylePriority.UseBorders = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UseForeColor = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell1
            // 
            resources.ApplyResources(xrTableCell1, "xrTableCell1");
            xrTableCell1.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.StylePriority.UseBackColor = false;
            xrTableCell1.StylePriority.UseBorders = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UseForeColor = false;
            xrTableCell1.StylePriority.UseTextAlignment = false;
            // 
            // headDeposit
            // 
            resources.ApplyResources(headDeposit, "headDeposit");
            headDeposit.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            headDeposit.Name = "headDeposit";
            headDeposit.StylePriority.UseBackColor = false;
            headDeposit.StylePriority.UseBorders = false;
            headDeposit.StylePriority.UseFont = false;
            headDeposit.StylePriority.UseForeColor = false;
            headDeposit.StylePriority.UseTextAlignment = false;
            // 
            // headNeto
            // 
            resources.ApplyResources(headNeto, "headNeto");
            headNeto.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            headNeto.Name = "headNeto";
            headNeto.StylePriority.UseBackColor = false;
            headNeto.StylePriority.UseBorders = false;
            headNeto.StylePriority.UseFont = false;
            headNeto.StylePriority.UseForeColor = false;
            headNeto.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell10
            // 
            resources.ApplyResources(xrTableCell10, "xrTableCell10");
            xrTableCell10.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.StylePriority.UseBackColor = false;
            xrTableCell10.StylePriority.UseBorders = false;
            xrTableCell10.StylePriority.UseFont = false;
            xrTableCell10.StylePriority.UseForeColor = false;
            xrTableCell10.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell2
            // 
            resources.ApplyResources(xrTableCell2, "xrTableCell2");
            xrTableCell2.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.StylePriority.UseBackColor = false;
            xrTableCell2.StylePriority.UseBorders = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UseForeColor = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            // 
            // headTotalDeposit
            // 
            resources.ApplyResources(headTotalDeposit, "headTotalDeposit");
            headTotalDeposit.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            headTotalDeposit.Name = "headTotalDeposit";
            headTotalDeposit.StylePriority.UseBackColor = false;
            headTotalDeposit.StylePriority.UseBorders = false;
            headTotalDeposit.StylePriority.UseFont = false;
            headTotalDeposit.StylePriority.UseForeColor = false;
            headTotalDeposit.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell7
            // 
            resources.ApplyResources(xrTableCell7, "xrTableCell7");
            xrTableCell7.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.StylePriority.UseBackColor = false;
            xrTableCell7.StylePriority.UseBorders = false;
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UseForeColor = false;
            xrTableCell7.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell3
            // 
            resources.ApplyResources(xrTableCell3, "xrTableCell3");
            xrTableCell3.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.StylePriority.UseBackColor = false;
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UseForeColor = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { xrLabel1, xrTable1 });
            resources.ApplyResources(ReportHeader, "ReportHeader");
            ReportHeader.Name = "ReportHeader";
            // 
            // ReportFooter
            // 
            ReportFooter.Controls.AddRange(new XRControl[] { xrTable4, xrTable3 });
            resources.ApplyResources(ReportFooter, "ReportFooter");
            ReportFooter.Name = "ReportFooter";
            // 
            // xrTable4
            // 
            resources.ApplyResources(xrTable4, "xrTable4");
            xrTable4.Name = "xrTable4";
            xrTable4.Rows.AddRange(new XRTableRow[] { xrTableRow4 });
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell28, cellBudgetSum, xrTableCell31, cellDifference });
            xrTableRow4.Name = "xrTableRow4";
            resources.ApplyResources(xrTableRow4, "xrTableRow4");
            // 
            // xrTableCell28
            // 
            xrTableCell28.Name = "xrTableCell28";
            xrTableCell28.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell28.StylePriority.UsePadding = false;
            xrTableCell28.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell28, "xrTableCell28");
            // 
            // cellBudgetSum
            // 
            cellBudgetSum.Name = "cellBudgetSum";
            cellBudgetSum.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            cellBudgetSum.StylePriority.UsePadding = false;
            cellBudgetSum.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellBudgetSum, "cellBudgetSum");
            // 
            // xrTableCell31
            // 
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell31.StylePriority.UsePadding = false;
            xrTableCell31.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell31, "xrTableCell31");
            // 
            // cellDifference
            // 
            cellDifference.Name = "cellDifference";
            cellDifference.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            cellDifference.StylePriority.UsePadding = false;
            cellDifference.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellDifference, "cellDifference");
            // 
            // xrTable3
            // 
            resources.ApplyResources(xrTable3, "xrTable3");
            xrTable3.Name = "xrTable3";
            xrTable3.Rows.AddRange(new XRTableRow[] { rowSum });
            // 
            // rowSum
            // 
            rowSum.Cells.AddRange(new XRTableCell[] { xrTableCell16, xrTableCell20, xrTableCell11, xrTableCell23, sumDeposit, sumNeto, xrTableCell26, xrTableCell25, sumTotalDeposit, xrTableCell9, xrTableCell6 });
            rowSum.Name = "rowSum";
            resources.ApplyResources(rowSum, "rowSum");
            // 
            // xrTableCell16
            // 
            xrTableCell16.Name = "xrTableCell16";
            resources.ApplyResources(xrTableCell16, "xrTableCell16");
            // 
            // xrTableCell20
            // 
            xrTableCell20.Name = "xrTableCell20";
            resources.ApplyResources(xrTableCell20, "xrTableCell20");
            // 
            // xrTableCell11
            // 
            xrTableCell11.Name = "xrTableCell11";
            resources.ApplyResources(xrTableCell11, "xrTableCell11");
            // 
            // xrTableCell23
            // 
            xrTableCell23.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([PeriodAmount])") });
            xrTableCell23.Name = "xrTableCell23";
            xrTableCell23.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell23.StylePriority.UsePadding = false;
            xrTableCell23.StylePriority.UseTextAlignment = false;
            summaryPeriodAmount.IgnoreNullValues = true;
            summaryPeriodAmount.Running = SummaryRunning.Report;
            xrTableCell23.Summary = summaryPeriodAmount;
            resources.ApplyResources(xrTableCell23, "xrTableCell23");
            // 
            // sumDeposit
            // 
            sumDeposit.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([DepositPeriodAmount])") });
            sumDeposit.Name = "sumDeposit";
            sumDeposit.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            sumDeposit.StylePriority.UsePadding = false;
            sumDeposit.StylePriority.UseTextAlignment = false;
            summaryDeposit.IgnoreNullValues = true;
            summaryDeposit.Running = SummaryRunning.Report;
            sumDeposit.Summary = summaryDeposit;
            resources.ApplyResources(sumDeposit, "sumDeposit");
            // 
            // sumNeto
            // 
            sumNeto.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([AfterDepositPeriodAmount])") });
            sumNeto.Name = "sumNeto";
            sumNeto.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            sumNeto.StylePriority.UsePadding = false;
            sumNeto.StylePriority.UseTextAlignment = false;
            summaryNeto.IgnoreNullValues = true;
            summaryNeto.Running = SummaryRunning.Report;
            sumNeto.Summary = summaryNeto;
            resources.ApplyResources(sumNeto, "sumNeto");
            // 
            // xrTableCell26
            // 
            xrTableCell26.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([VatAmount])") });
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell26.StylePriority.UsePadding = false;
            xrTableCell26.StylePriority.UseTextAlignment = false;
            summaryVat.IgnoreNullValues = true;
            summaryVat.Running = SummaryRunning.Report;
            xrTableCell26.Summary = summaryVat;
            resources.ApplyResources(xrTableCell26, "xrTableCell26");
            // 
            // xrTableCell25
            // 
            xrTableCell25.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([AmountVatIncluded])") });
            xrTableCell25.Name = "xrTableCell25";
            xrTableCell25.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell25.StylePriority.UsePadding = false;
            xrTableCell25.StylePriority.UseTextAlignment = false;
            summaryVatIncluded.IgnoreNullValues = true;
            summaryVatIncluded.Running = SummaryRunning.Report;
            xrTableCell25.Summary = summaryVatIncluded;
            resources.ApplyResources(xrTableCell25, "xrTableCell25");
            // 
            // sumTotalDeposit
            // 
            sumTotalDeposit.Name = "sumTotalDeposit";
            resources.ApplyResources(sumTotalDeposit, "sumTotalDeposit");
            // 
            // xrTableCell9
            // 
            xrTableCell9.Name = "xrTableCell9";
            resources.ApplyResources(xrTableCell9, "xrTableCell9");
            // 
            // xrTableCell6
            // 
            xrTableCell6.Name = "xrTableCell6";
            resources.ApplyResources(xrTableCell6, "xrTableCell6");
            // 
            // InvoicingPlan
            // 
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, ReportHeader, ReportFooter });
            DataSource = bindSrcInvoicingPlan;
            resources.ApplyResources(this, "$this");
            Version = "24.2";
            ((System.ComponentModel.ISupportInitialize)xrTable2).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcInvoicingPlan).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable4).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
