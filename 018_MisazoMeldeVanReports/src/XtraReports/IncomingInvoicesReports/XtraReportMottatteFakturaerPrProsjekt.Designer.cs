using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;

[LocalizationAttribute("153a99bc-0c42-42ce-be7c-7e2669fa986b")]
public class XtraReportMottatteFakturaerPrProsjekt : XtraReport
{
    public XtraReportMottatteFakturaerPrProsjekt(IncomingInvoiceReport model)
    {
        InitializeComponent();
        xrHeader.ReportSource = new XrHeader { Company = model.Company, Container = xrHeader, HidePageNumber = true };
        xrFooter.ReportSource = new XrFooter { Company = model.Company, Container = xrFooter };
        selectedPeriod.Text = model.Period;
        objectDataSource1.DataSource = model;
    }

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

    #region Designer generated code

     /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
     /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new LocalizedComponentResourceManager(typeof(XtraReportMottatteFakturaerPrProsjekt));
        var xrSummary1 = new XRSummary();
        var xrSummary2 = new XRSummary();
        Detail = new DetailBand();
        xrTable1 = new XRTable();
        xrTableRow1 = new XRTableRow();
        xrTableCell1 = new XRTableCell();
        xrTableCell7 = new XRTableCell();
        xrTableCell4 = new XRTableCell();
        xrTableCell2 = new XRTableCell();
        xrTableCell5 = new XRTableCell();
        xrTableCell3 = new XRTableCell();
        xrTableCell6 = new XRTableCell();
        xrTable3 = new XRTable();
        xrTableRow3 = new XRTableRow();
        xrTableCell11 = new XRTableCell();
        xrTableCell17 = new XRTableCell();
        xrTableCell14 = new XRTableCell();
        xrTableCell12 = new XRTableCell();
        xrTableCell15 = new XRTableCell();
        xrTableCell16 = new XRTableCell();
        xrTableCell13 = new XRTableCell();
        xrTableCell9 = new XRTableCell();
        xrTableCell8 = new XRTableCell();
        xrTableRow2 = new XRTableRow();
        xrTable2 = new XRTable();
        GroupHeader1 = new GroupHeaderBand();
        GroupHeader2 = new GroupHeaderBand();
        TopMargin = new TopMarginBand();
        xrHeader = new XRSubreport();
        BottomMargin = new BottomMarginBand();
        xrFooter = new XRSubreport();
        ReportHeader = new ReportHeaderBand();
        selectedPeriod = new XRLabel();
        xrLabel1 = new XRLabel();
        GroupFooter2 = new GroupFooterBand();
        xrPanel1 = new XRPanel();
        objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
        ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xrTable3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(objectDataSource1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        //
        // Detail
        //
        resources.ApplyResources(Detail, "Detail");
        Detail.Name = "Detail";
        Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        //
        // xrTable1
        //
        resources.ApplyResources(xrTable1, "xrTable1");
        xrTable1.Name = "xrTable1";
        xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
        xrTable1.StylePriority.UseBackColor = false;
        xrTable1.StylePriority.UseFont = false;
        xrTable1.StylePriority.UseForeColor = false;
        //
        // xrTableRow1
        //
        xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell7, xrTableCell4, xrTableCell2, xrTableCell5, xrTableCell3, xrTableCell6 });
        xrTableRow1.Name = "xrTableRow1";
        resources.ApplyResources(xrTableRow1, "xrTableRow1");
        //
        // xrTableCell1
        //
        xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell1.Name = "xrTableCell1";
        xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell1.StylePriority.UseBorders = false;
        xrTableCell1.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell1, "xrTableCell1");
        //
        // xrTableCell7
        //
        xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell7.Name = "xrTableCell7";
        xrTableCell7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell7.StylePriority.UseBorders = false;
        xrTableCell7.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell7, "xrTableCell7");
        //
        // xrTableCell4
        //
        xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell4.Name = "xrTableCell4";
        xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell4.StylePriority.UseBorders = false;
        xrTableCell4.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell4, "xrTableCell4");
        //
        // xrTableCell2
        //
        xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell2.Name = "xrTableCell2";
        xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell2.StylePriority.UseBorders = false;
        xrTableCell2.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell2, "xrTableCell2");
        //
        // xrTableCell5
        //
        xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell5.Name = "xrTableCell5";
        xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell5.StylePriority.UseBorders = false;
        xrTableCell5.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell5, "xrTableCell5");
        //
        // xrTableCell3
        //
        xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell3.Name = "xrTableCell3";
        xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell3.StylePriority.UseBorders = false;
        xrTableCell3.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell3, "xrTableCell3");
        //
        // xrTableCell6
        //
        xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell6.Name = "xrTableCell6";
        xrTableCell6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell6.StylePriority.UseBorders = false;
        xrTableCell6.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell6, "xrTableCell6");
        //
        // xrTable3
        //
        resources.ApplyResources(xrTable3, "xrTable3");
        xrTable3.Name = "xrTable3";
        xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow3 });
        xrTable3.StylePriority.UseFont = false;
        //
        // xrTableRow3
        //
        xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell11, xrTableCell17, xrTableCell14, xrTableCell12, xrTableCell15, xrTableCell16, xrTableCell13 });
        xrTableRow3.Name = "xrTableRow3";
        resources.ApplyResources(xrTableRow3, "xrTableRow3");
        //
        // xrTableCell11
        //
        xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerName]") });
        xrTableCell11.Name = "xrTableCell11";
        xrTableCell11.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
        xrTableCell11.StylePriority.UseBorders = false;
        xrTableCell11.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell11, "xrTableCell11");
        //
        // xrTableCell17
        //
        xrTableCell17.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell17.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[OrderNr]") });
        xrTableCell17.Name = "xrTableCell17";
        xrTableCell17.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
        xrTableCell17.StylePriority.UseBorders = false;
        xrTableCell17.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell17, "xrTableCell17");
        //
        // xrTableCell14
        //
        xrTableCell14.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell14.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[InvoiceNr]") });
        xrTableCell14.Name = "xrTableCell14";
        xrTableCell14.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
        xrTableCell14.StylePriority.UseBorders = false;
        xrTableCell14.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell14, "xrTableCell14");
        //
        // xrTableCell12
        //
        xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell12.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[InvoiceDate]") });
        xrTableCell12.Name = "xrTableCell12";
        xrTableCell12.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
        xrTableCell12.StylePriority.UseBorders = false;
        xrTableCell12.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell12, "xrTableCell12");
        //
        // xrTableCell15
        //
        xrTableCell15.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell15.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[InvoiceArrived]") });
        xrTableCell15.Name = "xrTableCell15";
        xrTableCell15.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
        xrTableCell15.StylePriority.UseBorders = false;
        xrTableCell15.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell15, "xrTableCell15");
        //
        // xrTableCell16
        //
        xrTableCell16.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell16.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[InvoiceDeadline]") });
        xrTableCell16.Name = "xrTableCell16";
        xrTableCell16.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
        xrTableCell16.StylePriority.UseBorders = false;
        xrTableCell16.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell16, "xrTableCell16");
        //
        // xrTableCell13
        //
        xrTableCell13.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell13.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumSum([Amount])") });
        xrTableCell13.Name = "xrTableCell13";
        xrTableCell13.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
        xrTableCell13.StylePriority.UseBorders = false;
        xrTableCell13.StylePriority.UsePadding = false;
        xrTableCell13.StylePriority.UseTextAlignment = false;
        xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
        xrTableCell13.Summary = xrSummary1;
        resources.ApplyResources(xrTableCell13, "xrTableCell13");
        //
        // xrTableCell9
        //
        xrTableCell9.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumSum([Amount])") });
        xrTableCell9.Name = "xrTableCell9";
        xrTableCell9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell9.StylePriority.UseTextAlignment = false;
        xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
        xrTableCell9.Summary = xrSummary2;
        resources.ApplyResources(xrTableCell9, "xrTableCell9");
        //
        // xrTableCell8
        //
        xrTableCell8.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ProjecNumberAndName]") });
        xrTableCell8.Name = "xrTableCell8";
        xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell8.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell8, "xrTableCell8");
        //
        // xrTableRow2
        //
        xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell8, xrTableCell9 });
        xrTableRow2.Name = "xrTableRow2";
        resources.ApplyResources(xrTableRow2, "xrTableRow2");
        //
        // xrTable2
        //
        resources.ApplyResources(xrTable2, "xrTable2");
        xrTable2.Name = "xrTable2";
        xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
        xrTable2.StylePriority.UseBackColor = false;
        xrTable2.StylePriority.UseFont = false;
        //
        // GroupHeader1
        //
        GroupHeader1.Controls.AddRange(new XRControl[] { xrTable3 });
        GroupHeader1.GroupFields.AddRange(new GroupField[] { new GroupField("InvoiceDate", XRColumnSortOrder.Ascending), new GroupField("InvoiceId", XRColumnSortOrder.Ascending) });
        resources.ApplyResources(GroupHeader1, "GroupHeader1");
        GroupHeader1.Name = "GroupHeader1";
        //
        // GroupHeader2
        //
        GroupHeader2.Controls.AddRange(new XRControl[] { xrTable1, xrTable2 });
        GroupHeader2.GroupFields.AddRange(new GroupField[] { new GroupField("ProjecNumberAndName", XRColumnSortOrder.Ascending), new GroupField("ProjectId", XRColumnSortOrder.Ascending) });
        resources.ApplyResources(GroupHeader2, "GroupHeader2");
        GroupHeader2.Level = 1;
        GroupHeader2.Name = "GroupHeader2";
        GroupHeader2.RepeatEveryPage = true;
        //
        // TopMargin
        //
        TopMargin.Controls.AddRange(new XRControl[] { xrHeader });
        TopMargin.Name = "TopMargin";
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
        //
        // xrFooter
        //
        resources.ApplyResources(xrFooter, "xrFooter");
        xrFooter.Name = "xrFooter";
        //
        // ReportHeader
        //
        ReportHeader.Controls.AddRange(new XRControl[] { selectedPeriod, xrLabel1 });
        resources.ApplyResources(ReportHeader, "ReportHeader");
        ReportHeader.Name = "ReportHeader";
        //
        // selectedPeriod
        //
        resources.ApplyResources(selectedPeriod, "selectedPeriod");
        selectedPeriod.Multiline = true;
        selectedPeriod.Name = "selectedPeriod";
        selectedPeriod.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        selectedPeriod.StylePriority.UseFont = false;
        //
        // xrLabel1
        //
        resources.ApplyResources(xrLabel1, "xrLabel1");
        xrLabel1.Name = "xrLabel1";
        xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel1.StylePriority.UseFont = false;
        xrLabel1.StylePriority.UseTextAlignment = false;
        //
        // GroupFooter2
        //
        GroupFooter2.Controls.AddRange(new XRControl[] { xrPanel1 });
        resources.ApplyResources(GroupFooter2, "GroupFooter2");
        GroupFooter2.Level = 1;
        GroupFooter2.Name = "GroupFooter2";
        //
        // xrPanel1
        //
        xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
        resources.ApplyResources(xrPanel1, "xrPanel1");
        xrPanel1.Name = "xrPanel1";
        xrPanel1.StylePriority.UseBorders = false;
        //
        // objectDataSource1
        //
        objectDataSource1.DataSource = typeof(IncomingInvoiceReport);
        objectDataSource1.Name = "objectDataSource1";
        //
        // XtraReportMottatteFakturaerPrProsjekt
        //
        Bands.AddRange(new Band[] { Detail, GroupHeader1, GroupHeader2, TopMargin, BottomMargin, ReportHeader, GroupFooter2 });
        ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
        DataMember = "Items";
        DataSource = objectDataSource1;
        resources.ApplyResources(this, "$this");
        Version = "23.1";
        ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(xrTable3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(objectDataSource1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }

    #endregion

    private System.ComponentModel.IContainer components;
    private DetailBand Detail;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTableCell xrTableCell4;
    private XRTableCell xrTableCell2;
    private XRTableCell xrTableCell5;
    private XRTableCell xrTableCell3;
    private XRTableCell xrTableCell6;
    private XRTableCell xrTableCell7;
    private XRTable xrTable3;
    private XRTableRow xrTableRow3;
    private XRTableCell xrTableCell11;
    private XRTableCell xrTableCell12;
    private XRTableCell xrTableCell13;
    private XRTableCell xrTableCell17;
    private XRTableCell xrTableCell14;
    private XRTableCell xrTableCell15;
    private XRTableCell xrTableCell16;
    private XRTableCell xrTableCell9;
    private XRTableCell xrTableCell8;
    private XRTableRow xrTableRow2;
    private XRTable xrTable2;
    private GroupHeaderBand GroupHeader1;
    private GroupHeaderBand GroupHeader2;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private ReportHeaderBand ReportHeader;
    private XRLabel xrLabel1;
    private GroupFooterBand GroupFooter2;
    private XRSubreport xrFooter;
    private XRPanel xrPanel1;
    private XRSubreport xrHeader;
    private XRLabel selectedPeriod;
    private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
}
