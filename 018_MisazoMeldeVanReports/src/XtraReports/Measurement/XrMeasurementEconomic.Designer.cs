using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.Measurement
{
    partial class XrMeasurementEconomic
    {
        private System.ComponentModel.IContainer components;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrMeasurementEconomic));
            XRSummary xrSummary1 = new XRSummary();
            XRSummary xrSummary2 = new XRSummary();
            XRSummary xrSummary3 = new XRSummary();
            XRSummary xrSummary4 = new XRSummary();
            Detail = new DetailBand();
            TopMargin = new TopMarginBand();
            xrHeader = new XRSubreport();
            BottomMargin = new BottomMarginBand();
            xrFooter = new XRSubreport();
            ReportHeader = new ReportHeaderBand();
            xrLabel1 = new XRLabel();
            xrPictureBox1 = new XRPictureBox();
            xrLabel7 = new XRLabel();
            xrLabel6 = new XRLabel();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            xrTableCell11 = new XRTableCell();
            xrTableCell9 = new XRTableCell();
            xrTable3 = new XRTable();
            xrTableRow3 = new XRTableRow();
            xrTableCell12 = new XRTableCell();
            xrTableCell13 = new XRTableCell();
            xrRichText1 = new XRRichText();
            xrTableCell14 = new XRTableCell();
            xrTableCell23 = new XRTableCell();
            xrTableCell24 = new XRTableCell();
            xrTableCell29 = new XRTableCell();
            xrTableCell30 = new XRTableCell();
            xrTableCell31 = new XRTableCell();
            xrTableCell32 = new XRTableCell();
            xrTableCell33 = new XRTableCell();
            bindSrcMeasurementItem = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            DetailReport = new DetailReportBand();
            Detail1 = new DetailBand();
            GroupHeaderStatus = new GroupHeaderBand();
            GroupHeaderBudget = new GroupHeaderBand();
            GroupFooterBudget = new GroupFooterBand();
            xrLabel2 = new XRLabel();
            DetailReport1 = new DetailReportBand();
            Detail2 = new DetailBand();
            xrTable4 = new XRTable();
            xrTableRow4 = new XRTableRow();
            xrTableCell17 = new XRTableCell();
            xrTableCell19 = new XRTableCell();
            xrTableCell20 = new XRTableCell();
            GroupHeader1 = new GroupHeaderBand();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            xrTableCell6 = new XRTableCell();
            xrTableCell15 = new XRTableCell();
            xrTableCell16 = new XRTableCell();
            ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrRichText1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            // 
            // TopMargin
            // 
            TopMargin.Controls.AddRange(new XRControl[] { xrHeader });
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(TopMargin, "TopMargin");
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
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { xrLabel1, xrPictureBox1, xrLabel7, xrLabel6 });
            resources.ApplyResources(ReportHeader, "ReportHeader");
            ReportHeader.Name = "ReportHeader";
            ReportHeader.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            ReportHeader.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
            // 
            // xrLabel1
            // 
            resources.ApplyResources(xrLabel1, "xrLabel1");
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "ImageSource", "[Company].[Logo]") });
            resources.ApplyResources(xrPictureBox1, "xrPictureBox1");
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            xrPictureBox1.Sizing = ImageSizeMode.Squeeze;
            // 
            // xrLabel7
            // 
            xrLabel7.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Project].[Name]") });
            resources.ApplyResources(xrLabel7, "xrLabel7");
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrLabel6
            // 
            xrLabel6.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Company].[Name]") });
            resources.ApplyResources(xrLabel6, "xrLabel6");
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTable1
            // 
            resources.ApplyResources(xrTable1, "xrTable1");
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2, xrTableCell3, xrTableCell4, xrTableCell5, xrTableCell7, xrTableCell10, xrTableCell8, xrTableCell11, xrTableCell9 });
            resources.ApplyResources(xrTableRow1, "xrTableRow1");
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            // 
            // xrTableCell1
            // 
            resources.ApplyResources(xrTableCell1, "xrTableCell1");
            xrTableCell1.Borders = BorderSide.All;
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell1.StylePriority.UseBorders = false;
            xrTableCell1.StylePriority.UsePadding = false;
            // 
            // xrTableCell2
            // 
            resources.ApplyResources(xrTableCell2, "xrTableCell2");
            xrTableCell2.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell2.StylePriority.UseBorders = false;
            xrTableCell2.StylePriority.UsePadding = false;
            // 
            // xrTableCell3
            // 
            resources.ApplyResources(xrTableCell3, "xrTableCell3");
            xrTableCell3.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell4
            // 
            resources.ApplyResources(xrTableCell4, "xrTableCell4");
            xrTableCell4.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell4.StylePriority.UseBorders = false;
            xrTableCell4.StylePriority.UsePadding = false;
            xrTableCell4.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell5
            // 
            resources.ApplyResources(xrTableCell5, "xrTableCell5");
            xrTableCell5.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell5.StylePriority.UseBorders = false;
            xrTableCell5.StylePriority.UsePadding = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell7
            // 
            resources.ApplyResources(xrTableCell7, "xrTableCell7");
            xrTableCell7.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell7.StylePriority.UseBorders = false;
            xrTableCell7.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell10
            // 
            resources.ApplyResources(xrTableCell10, "xrTableCell10");
            xrTableCell10.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell10.StylePriority.UseBorders = false;
            xrTableCell10.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell8
            // 
            resources.ApplyResources(xrTableCell8, "xrTableCell8");
            xrTableCell8.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell8.StylePriority.UseBorders = false;
            xrTableCell8.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell11
            // 
            resources.ApplyResources(xrTableCell11, "xrTableCell11");
            xrTableCell11.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell11.StylePriority.UseBorders = false;
            xrTableCell11.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell9
            // 
            resources.ApplyResources(xrTableCell9, "xrTableCell9");
            xrTableCell9.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell9.Name = "xrTableCell9";
            xrTableCell9.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell9.StylePriority.UseBorders = false;
            // 
            // xrTable3
            // 
            resources.ApplyResources(xrTable3, "xrTable3");
            xrTable3.Name = "xrTable3";
            xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow3 });
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell12, xrTableCell13, xrTableCell14, xrTableCell23, xrTableCell24, xrTableCell29, xrTableCell30, xrTableCell31, xrTableCell32, xrTableCell33 });
            xrTableRow3.Name = "xrTableRow3";
            resources.ApplyResources(xrTableRow3, "xrTableRow3");
            // 
            // xrTableCell12
            // 
            xrTableCell12.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell12.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Budget.PostNr]") });
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell12.StylePriority.UseBorders = false;
            xrTableCell12.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell12, "xrTableCell12");
            // 
            // xrTableCell13
            // 
            xrTableCell13.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell13.Controls.AddRange(new XRControl[] { xrRichText1 });
            xrTableCell13.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Budget].[DescriptionPlain]") });
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell13.StylePriority.UseBorders = false;
            xrTableCell13.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell13, "xrTableCell13");
            // 
            // xrRichText1
            // 
            xrRichText1.Borders = BorderSide.None;
            xrRichText1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Rtf", "[Budget].[DescriptionRtf]") });
            resources.ApplyResources(xrRichText1, "xrRichText1");
            xrRichText1.Name = "xrRichText1";
            xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
            xrRichText1.StylePriority.UseBorders = false;
            // 
            // xrTableCell14
            // 
            xrTableCell14.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell14.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Budget.UnitName]") });
            xrTableCell14.Name = "xrTableCell14";
            xrTableCell14.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell14.StylePriority.UseBorders = false;
            xrTableCell14.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell14, "xrTableCell14");
            // 
            // xrTableCell23
            // 
            xrTableCell23.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell23.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Budget.Quantity]") });
            xrTableCell23.Name = "xrTableCell23";
            xrTableCell23.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell23.StylePriority.UseBorders = false;
            xrTableCell23.StylePriority.UsePadding = false;
            xrTableCell23.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell23, "xrTableCell23");
            // 
            // xrTableCell24
            // 
            xrTableCell24.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell24.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([Quantity])") });
            xrTableCell24.Name = "xrTableCell24";
            xrTableCell24.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell24.StylePriority.UseBorders = false;
            xrTableCell24.StylePriority.UsePadding = false;
            xrTableCell24.StylePriority.UseTextAlignment = false;
            xrSummary1.IgnoreNullValues = true;
            xrSummary1.Running = SummaryRunning.Group;
            xrTableCell24.Summary = xrSummary1;
            resources.ApplyResources(xrTableCell24, "xrTableCell24");
            // 
            // xrTableCell29
            // 
            xrTableCell29.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell29.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([Quantity])-[Budget].[Quantity]") });
            xrTableCell29.Name = "xrTableCell29";
            xrTableCell29.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell29.StylePriority.UseBorders = false;
            xrTableCell29.StylePriority.UsePadding = false;
            xrTableCell29.StylePriority.UseTextAlignment = false;
            xrSummary2.Running = SummaryRunning.Group;
            xrTableCell29.Summary = xrSummary2;
            resources.ApplyResources(xrTableCell29, "xrTableCell29");
            // 
            // xrTableCell30
            // 
            xrTableCell30.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell30.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Budget.PostPrice]") });
            xrTableCell30.Name = "xrTableCell30";
            xrTableCell30.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell30.StylePriority.UseBorders = false;
            xrTableCell30.StylePriority.UsePadding = false;
            xrTableCell30.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell30, "xrTableCell30");
            // 
            // xrTableCell31
            // 
            xrTableCell31.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell31.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([CalculatedPrice])") });
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell31.StylePriority.UseBorders = false;
            xrTableCell31.StylePriority.UsePadding = false;
            xrTableCell31.StylePriority.UseTextAlignment = false;
            xrSummary3.Running = SummaryRunning.Group;
            xrTableCell31.Summary = xrSummary3;
            resources.ApplyResources(xrTableCell31, "xrTableCell31");
            // 
            // xrTableCell32
            // 
            xrTableCell32.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell32.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([CalculatedPrice])-[Budget].[PostPrice]") });
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell32.StylePriority.UseBorders = false;
            xrTableCell32.StylePriority.UsePadding = false;
            xrTableCell32.StylePriority.UseTextAlignment = false;
            xrSummary4.Running = SummaryRunning.Group;
            xrTableCell32.Summary = xrSummary4;
            resources.ApplyResources(xrTableCell32, "xrTableCell32");
            // 
            // xrTableCell33
            // 
            xrTableCell33.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell33.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[MeasurementStatus]") });
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell33.StylePriority.UseBorders = false;
            xrTableCell33.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell33, "xrTableCell33");
            // 
            // bindSrcMeasurementItem
            // 
            bindSrcMeasurementItem.DataSource = typeof(MeasurementReport);
            bindSrcMeasurementItem.Name = "bindSrcMeasurementItem";
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new Band[] { Detail1, GroupHeaderStatus, GroupHeaderBudget, GroupFooterBudget });
            DetailReport.DataMember = "Items";
            DetailReport.DataSource = bindSrcMeasurementItem;
            DetailReport.Level = 0;
            DetailReport.Name = "DetailReport";
            // 
            // Detail1
            // 
            resources.ApplyResources(Detail1, "Detail1");
            Detail1.Name = "Detail1";
            // 
            // GroupHeaderStatus
            // 
            GroupHeaderStatus.Controls.AddRange(new XRControl[] { xrTable3 });
            GroupHeaderStatus.GroupFields.AddRange(new GroupField[] { new GroupField("MeasurementStatus", XRColumnSortOrder.Ascending) });
            resources.ApplyResources(GroupHeaderStatus, "GroupHeaderStatus");
            GroupHeaderStatus.Name = "GroupHeaderStatus";
            // 
            // GroupHeaderBudget
            // 
            GroupHeaderBudget.Controls.AddRange(new XRControl[] { xrTable1 });
            GroupHeaderBudget.GroupFields.AddRange(new GroupField[] { new GroupField("Budget.Nr", XRColumnSortOrder.Ascending) });
            resources.ApplyResources(GroupHeaderBudget, "GroupHeaderBudget");
            GroupHeaderBudget.Level = 1;
            GroupHeaderBudget.Name = "GroupHeaderBudget";
            GroupHeaderBudget.RepeatEveryPage = true;
            // 
            // GroupFooterBudget
            // 
            GroupFooterBudget.Controls.AddRange(new XRControl[] { xrLabel2 });
            resources.ApplyResources(GroupFooterBudget, "GroupFooterBudget");
            GroupFooterBudget.Level = 1;
            GroupFooterBudget.Name = "GroupFooterBudget";
            // 
            // xrLabel2
            // 
            resources.ApplyResources(xrLabel2, "xrLabel2");
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // DetailReport1
            // 
            DetailReport1.Bands.AddRange(new Band[] { Detail2, GroupHeader1 });
            DetailReport1.DataMember = "Items2";
            DetailReport1.DataSource = bindSrcMeasurementItem;
            DetailReport1.Level = 1;
            DetailReport1.Name = "DetailReport1";
            // 
            // Detail2
            // 
            Detail2.Controls.AddRange(new XRControl[] { xrTable4 });
            resources.ApplyResources(Detail2, "Detail2");
            Detail2.KeepTogether = true;
            Detail2.Name = "Detail2";
            // 
            // xrTable4
            // 
            resources.ApplyResources(xrTable4, "xrTable4");
            xrTable4.Name = "xrTable4";
            xrTable4.Rows.AddRange(new XRTableRow[] { xrTableRow4 });
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell17, xrTableCell19, xrTableCell20 });
            xrTableRow4.Name = "xrTableRow4";
            resources.ApplyResources(xrTableRow4, "xrTableRow4");
            // 
            // xrTableCell17
            // 
            xrTableCell17.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell17.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[MeasurementStatus]") });
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell17.StylePriority.UseBorders = false;
            xrTableCell17.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell17, "xrTableCell17");
            // 
            // xrTableCell19
            // 
            xrTableCell19.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell19.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CalculatedPrice]") });
            xrTableCell19.Name = "xrTableCell19";
            xrTableCell19.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell19.StylePriority.UseBorders = false;
            xrTableCell19.StylePriority.UsePadding = false;
            xrTableCell19.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell19, "xrTableCell19");
            // 
            // xrTableCell20
            // 
            xrTableCell20.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell20.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PriceDifference]") });
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.Padding = new PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrTableCell20.StylePriority.UseBorders = false;
            xrTableCell20.StylePriority.UsePadding = false;
            xrTableCell20.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell20, "xrTableCell20");
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] { xrTable2 });
            resources.ApplyResources(GroupHeader1, "GroupHeader1");
            GroupHeader1.KeepTogether = true;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.RepeatEveryPage = true;
            // 
            // xrTable2
            // 
            resources.ApplyResources(xrTable2, "xrTable2");
            xrTable2.Name = "xrTable2";
            xrTable2.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell6, xrTableCell15, xrTableCell16 });
            resources.ApplyResources(xrTableRow2, "xrTableRow2");
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            // 
            // xrTableCell6
            // 
            resources.ApplyResources(xrTableCell6, "xrTableCell6");
            xrTableCell6.Borders = BorderSide.All;
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell6.StylePriority.UseBorders = false;
            xrTableCell6.StylePriority.UsePadding = false;
            // 
            // xrTableCell15
            // 
            resources.ApplyResources(xrTableCell15, "xrTableCell15");
            xrTableCell15.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell15.Name = "xrTableCell15";
            xrTableCell15.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell15.StylePriority.UseBorders = false;
            xrTableCell15.StylePriority.UsePadding = false;
            xrTableCell15.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell16
            // 
            resources.ApplyResources(xrTableCell16, "xrTableCell16");
            xrTableCell16.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrTableCell16.StylePriority.UseBorders = false;
            xrTableCell16.StylePriority.UseTextAlignment = false;
            // 
            // XrMeasurementEconomic
            // 
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, ReportHeader, DetailReport, DetailReport1 });
            DataSource = bindSrcMeasurementItem;
            resources.ApplyResources(this, "$this");
            Version = "23.1";
            ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrRichText1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable4).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrLabel7;
        private XRLabel xrLabel6;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell9;
        private XRPictureBox xrPictureBox1;
        private XRLabel xrLabel1;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRRichText xrRichText1;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcMeasurementItem;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeaderStatus;
        private GroupHeaderBand GroupHeaderBudget;
        private GroupFooterBand GroupFooterBudget;
        private XRLabel xrLabel2;
        private DetailReportBand DetailReport1;
        private DetailBand Detail2;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell16;
        private XRTable xrTable4;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private GroupHeaderBand GroupHeader1;
        private XRSubreport xrHeader;
        private XRSubreport xrFooter;
    }
}
