/*
 * Builds a DevExpress report that lists an OutgoingInvoiceReport's Items grouped by
 * Budget.LevelChapterNr in ascending order. Each group repeats a header table on every page, and
 * its footer sums OriginalPostPrice, PeriodPostPrice and TotalPostPrice for that chapter. The
 * constructor runs the designer setup first, then attaches a footer subreport, sizes the first
 * column to fit the widest PostNr, and binds the model last.
 */
using System.ComponentModel;
using System.Linq;

using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReportsSub;


namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Avdragsnota med kapittelsummer
/// </summary>
[Localization("7a818fd3-ec8b-4267-8b05-5989197d7224")]
public class XtraReportAvdragsnotaMedKapittelsummer : XtraReport {
    private IContainer components;
    private XRTableRow xrTableRow12;
    private XRTableCell xrTableCell54;
    private XRTableCell xrTableCell55;
    private XRTableCell xrTableCell57;
    private XRTableCell xrTableCell61;
    private XRTableCell xrTableCell56;
    private XRTableCell xrTableCell58;
    private XRTable tableHeader;
    private TopMarginBand TopMargin;
    private ReportHeaderBand ReportHeader;
    private BottomMarginBand BottomMargin;
    private DetailBand Detail;
    private XRTableCell xrTableCell62;
    private XRTable tableRow;
    private XRTableRow xrTableRow14;
    private XRTableCell xrTableCell63;
    private XRTableCell xrTableCell66;
    private XRTableCell xrTableCell64;
    private XRTableCell xrTableCell65;
    private XRTableCell xrTableCell67;
    private XRTableCell xrTableCell68;
    private XRTableCell xrTableCell69;
    private XRTable tableFooter;
    private XRTableRow xrTableRow15;
    private XRTableCell xrTableCell70;
    private XRTableCell xrTableCell71;
    private XRTableCell xrTableCell72;
    private XRTableCell xrTableCell73;
    private XRTableCell xrTableCell74;
    private XRTableCell xrTableCell75;
    private XRTableCell xrTableCell76;
    private XRLabel xrLabel3;
    private GroupHeaderBand GroupHeader2;
    private GroupFooterBand GroupFooter2;
    private XRSubreport xrFooter;
    private ObjectDataSource objectDataSource1;

    public XtraReportAvdragsnotaMedKapittelsummer(OutgoingInvoiceReport model) {
        InitializeComponent();

        // The footer subreport takes the company and print date from the model and is hosted by
        // the xrFooter control.
        xrFooter.ReportSource = new XrFooter { Company = model.Company, PrintDate = model.PrintDate, Container = xrFooter };

        // This must follow InitializeComponent, because the cells being resized and their designed
        // widths only exist after it.
        SetPostNrWith(model.Items.Select(p => p.PostNr).ToArray());

        objectDataSource1.DataSource = model;
    }

    private void SetPostNrWith(string[] nrs) {
        // The widest PostNr plus both paddings plus one, minus the current width, gives the
        // change. For example, 40 + 2 + 2 + 1 - 30 = 15 widens the column by 15. A negative result
        // narrows it.
        var extendWith = Service.GetStringMaxWidth(nrs, xrTableCell63.Font) + xrTableCell63.Padding.Left + xrTableCell63.Padding.Right + 1 - xrTableCell63.WidthF;

        tableHeader.BeginInit();
        tableRow.BeginInit();
        tableFooter.BeginInit();

        // The same amount goes to the first cell of the header, detail and footer tables so the
        // columns stay aligned.
        xrTableCell54.WidthF += extendWith;
        xrTableCell63.WidthF += extendWith;
        xrTableCell70.WidthF += extendWith;

        tableHeader.EndInit();
        tableRow.EndInit();
        tableFooter.EndInit();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary>
    /// The footer summaries use SummaryRunning.Group, so each chapter's totals restart at its
    /// group.
    /// </summary>
    void InitializeComponent() {
        components = new Container();
        var resources = new LocalizedComponentResourceManager(typeof(XtraReportAvdragsnotaMedKapittelsummer));
        var xrSummary1 = new XRSummary();
        var xrSummary2 = new XRSummary();
        var xrSummary3 = new XRSummary();
        xrTableRow12 = new XRTableRow();
        xrTableCell54 = new XRTableCell();
        xrTableCell55 = new XRTableCell();
        xrTableCell57 = new XRTableCell();
        xrTableCell61 = new XRTableCell();
        xrTableCell56 = new XRTableCell();
        xrTableCell58 = new XRTableCell();
        xrTableCell62 = new XRTableCell();
        tableFooter = new XRTable();
        xrTableRow15 = new XRTableRow();
        xrTableCell70 = new XRTableCell();
        xrTableCell71 = new XRTableCell();
        xrTableCell72 = new XRTableCell();
        xrTableCell73 = new XRTableCell();
        xrTableCell74 = new XRTableCell();
        xrTableCell75 = new XRTableCell();
        xrTableCell76 = new XRTableCell();
        tableHeader = new XRTable();
        tableRow = new XRTable();
        xrTableRow14 = new XRTableRow();
        xrTableCell63 = new XRTableCell();
        xrTableCell66 = new XRTableCell();
        xrTableCell64 = new XRTableCell();
        xrTableCell65 = new XRTableCell();
        xrTableCell67 = new XRTableCell();
        xrTableCell68 = new XRTableCell();
        xrTableCell69 = new XRTableCell();
        TopMargin = new TopMarginBand();
        ReportHeader = new ReportHeaderBand();
        xrLabel3 = new XRLabel();
        BottomMargin = new BottomMarginBand();
        xrFooter = new XRSubreport();
        Detail = new DetailBand();
        GroupHeader2 = new GroupHeaderBand();
        GroupFooter2 = new GroupFooterBand();
        objectDataSource1 = new ObjectDataSource(components);
        ((ISupportInitialize)tableFooter).BeginInit();
        ((ISupportInitialize)tableHeader).BeginInit();
        ((ISupportInitialize)tableRow).BeginInit();
        ((ISupportInitialize)objectDataSource1).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        //
        // xrTableRow12
        //
        xrTableRow12.Cells.AddRange(new XRTableCell[] { xrTableCell54, xrTableCell55, xrTableCell57, xrTableCell61, xrTableCell56, xrTableCell58, xrTableCell62 });
        xrTableRow12.Name = "xrTableRow12";
        xrTableRow12.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        resources.ApplyResources(xrTableRow12, "xrTableRow12");
        //
        // xrTableCell54
        //
        xrTableCell54.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell54.Name = "xrTableCell54";
        xrTableCell54.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell54.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell54, "xrTableCell54");
        //
        // xrTableCell55
        //
        xrTableCell55.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell55.Name = "xrTableCell55";
        xrTableCell55.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell55.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell55, "xrTableCell55");
        //
        // xrTableCell57
        //
        xrTableCell57.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell57.Name = "xrTableCell57";
        xrTableCell57.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell57.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell57, "xrTableCell57");
        //
        // xrTableCell61
        //
        xrTableCell61.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell61.Name = "xrTableCell61";
        xrTableCell61.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell61.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell61, "xrTableCell61");
        //
        // xrTableCell56
        //
        xrTableCell56.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell56.Name = "xrTableCell56";
        xrTableCell56.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell56.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell56, "xrTableCell56");
        //
        // xrTableCell58
        //
        xrTableCell58.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell58.Name = "xrTableCell58";
        xrTableCell58.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell58.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell58, "xrTableCell58");
        //
        // xrTableCell62
        //
        xrTableCell62.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell62.Name = "xrTableCell62";
        xrTableCell62.StylePriority.UseBorders = false;
        xrTableCell62.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell62, "xrTableCell62");
        //
        // tableFooter
        //
        resources.ApplyResources(tableFooter, "tableFooter");
        tableFooter.Name = "tableFooter";
        tableFooter.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        tableFooter.Rows.AddRange(new XRTableRow[] { xrTableRow15 });
        tableFooter.StylePriority.UseBackColor = false;
        tableFooter.StylePriority.UseFont = false;
        tableFooter.StylePriority.UsePadding = false;
        tableFooter.StylePriority.UseTextAlignment = false;
        //
        // xrTableRow15
        //
        xrTableRow15.Cells.AddRange(new XRTableCell[] { xrTableCell70, xrTableCell71, xrTableCell72, xrTableCell73, xrTableCell74, xrTableCell75, xrTableCell76 });
        xrTableRow15.Name = "xrTableRow15";
        resources.ApplyResources(xrTableRow15, "xrTableRow15");
        //
        // xrTableCell70
        //
        xrTableCell70.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        xrTableCell70.Name = "xrTableCell70";
        xrTableCell70.StylePriority.UseBorders = false;
        xrTableCell70.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell70, "xrTableCell70");
        //
        // xrTableCell71
        //
        xrTableCell71.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        xrTableCell71.Name = "xrTableCell71";
        xrTableCell71.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell71, "xrTableCell71");
        //
        // xrTableCell72
        //
        xrTableCell72.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        xrTableCell72.Name = "xrTableCell72";
        xrTableCell72.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell72, "xrTableCell72");
        //
        // xrTableCell73
        //
        xrTableCell73.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        xrTableCell73.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([OriginalPostPrice])") });
        xrTableCell73.Name = "xrTableCell73";
        xrTableCell73.StylePriority.UseBorders = false;
        xrSummary1.IgnoreNullValues = true;
        xrSummary1.Running = SummaryRunning.Group;
        xrTableCell73.Summary = xrSummary1;
        resources.ApplyResources(xrTableCell73, "xrTableCell73");
        //
        // xrTableCell74
        //
        xrTableCell74.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        xrTableCell74.Name = "xrTableCell74";
        xrTableCell74.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell74, "xrTableCell74");
        //
        // xrTableCell75
        //
        xrTableCell75.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        xrTableCell75.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([PeriodPostPrice])") });
        xrTableCell75.Name = "xrTableCell75";
        xrTableCell75.StylePriority.UseBorders = false;
        xrSummary2.IgnoreNullValues = true;
        xrSummary2.Running = SummaryRunning.Group;
        xrTableCell75.Summary = xrSummary2;
        resources.ApplyResources(xrTableCell75, "xrTableCell75");
        //
        // xrTableCell76
        //
        xrTableCell76.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        xrTableCell76.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([TotalPostPrice])") });
        xrTableCell76.Name = "xrTableCell76";
        xrTableCell76.StylePriority.UseBorders = false;
        xrSummary3.IgnoreNullValues = true;
        xrSummary3.Running = SummaryRunning.Group;
        xrTableCell76.Summary = xrSummary3;
        resources.ApplyResources(xrTableCell76, "xrTableCell76");
        //
        // tableHeader
        //
        resources.ApplyResources(tableHeader, "tableHeader");
        tableHeader.Name = "tableHeader";
        tableHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        tableHeader.Rows.AddRange(new XRTableRow[] { xrTableRow12 });
        tableHeader.StylePriority.UseFont = false;
        //
        // tableRow
        //
        resources.ApplyResources(tableRow, "tableRow");
        tableRow.Name = "tableRow";
        tableRow.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        tableRow.Rows.AddRange(new XRTableRow[] { xrTableRow14 });
        tableRow.StylePriority.UseFont = false;
        tableRow.StylePriority.UsePadding = false;
        tableRow.StylePriority.UseTextAlignment = false;
        //
        // xrTableRow14
        //
        xrTableRow14.Cells.AddRange(new XRTableCell[] { xrTableCell63, xrTableCell66, xrTableCell64, xrTableCell65, xrTableCell67, xrTableCell68, xrTableCell69 });
        xrTableRow14.Name = "xrTableRow14";
        resources.ApplyResources(xrTableRow14, "xrTableRow14");
        //
        // xrTableCell63
        //
        xrTableCell63.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell63.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PostNr]") });
        resources.ApplyResources(xrTableCell63, "xrTableCell63");
        xrTableCell63.Name = "xrTableCell63";
        xrTableCell63.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrTableCell63.StylePriority.UseBorders = false;
        xrTableCell63.StylePriority.UseFont = false;
        xrTableCell63.StylePriority.UsePadding = false;
        xrTableCell63.StylePriority.UseTextAlignment = false;
        //
        // xrTableCell66
        //
        xrTableCell66.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell66.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[OriginalQuantity]") });
        xrTableCell66.Name = "xrTableCell66";
        xrTableCell66.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell66, "xrTableCell66");
        //
        // xrTableCell64
        //
        xrTableCell64.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell64.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[OriginalUnitPrice]") });
        xrTableCell64.Name = "xrTableCell64";
        xrTableCell64.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell64, "xrTableCell64");
        //
        // xrTableCell65
        //
        xrTableCell65.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell65.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[OriginalPostPrice]") });
        xrTableCell65.Name = "xrTableCell65";
        xrTableCell65.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell65, "xrTableCell65");
        //
        // xrTableCell67
        //
        xrTableCell67.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell67.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[TotalQuantity]") });
        xrTableCell67.Name = "xrTableCell67";
        xrTableCell67.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell67, "xrTableCell67");
        //
        // xrTableCell68
        //
        xrTableCell68.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell68.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PeriodPostPrice]") });
        xrTableCell68.Name = "xrTableCell68";
        xrTableCell68.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell68, "xrTableCell68");
        //
        // xrTableCell69
        //
        xrTableCell69.Borders = DevExpress.XtraPrinting.BorderSide.Right;
        xrTableCell69.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[TotalPostPrice]") });
        xrTableCell69.Name = "xrTableCell69";
        xrTableCell69.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell69, "xrTableCell69");
        //
        // TopMargin
        //
        TopMargin.Name = "TopMargin";
        TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        resources.ApplyResources(TopMargin, "TopMargin");
        //
        // ReportHeader
        //
        ReportHeader.Controls.AddRange(new XRControl[] { xrLabel3 });
        resources.ApplyResources(ReportHeader, "ReportHeader");
        ReportHeader.Name = "ReportHeader";
        ReportHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        //
        // xrLabel3
        //
        xrLabel3.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[SequenceNr]") });
        resources.ApplyResources(xrLabel3, "xrLabel3");
        xrLabel3.Name = "xrLabel3";
        xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel3.StylePriority.UseFont = false;
        xrLabel3.StylePriority.UseTextAlignment = false;
        //
        // BottomMargin
        //
        BottomMargin.Controls.AddRange(new XRControl[] { xrFooter });
        resources.ApplyResources(BottomMargin, "BottomMargin");
        BottomMargin.Name = "BottomMargin";
        BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        //
        // xrFooter
        //
        resources.ApplyResources(xrFooter, "xrFooter");
        xrFooter.Name = "xrFooter";
        //
        // Detail
        //
        Detail.Controls.AddRange(new XRControl[] { tableRow });
        resources.ApplyResources(Detail, "Detail");
        Detail.Name = "Detail";
        Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        //
        // GroupHeader2
        //
        GroupHeader2.Controls.AddRange(new XRControl[] { tableHeader });
        GroupHeader2.GroupFields.AddRange(new GroupField[] { new GroupField("Budget.LevelChapterNr", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
        resources.ApplyResources(GroupHeader2, "GroupHeader2");
        GroupHeader2.Name = "GroupHeader2";
        GroupHeader2.RepeatEveryPage = true;
        //
        // GroupFooter2
        //
        GroupFooter2.Controls.AddRange(new XRControl[] { tableFooter });
        resources.ApplyResources(GroupFooter2, "GroupFooter2");
        GroupFooter2.Name = "GroupFooter2";
        //
        // objectDataSource1
        //
        objectDataSource1.DataSource = typeof(OutgoingInvoiceReport);
        objectDataSource1.Name = "objectDataSource1";
        //
        // XtraReportAvdragsnotaMedKapittelsummer
        //
        Bands.AddRange(new Band[] { Detail, BottomMargin, TopMargin, ReportHeader, GroupHeader2, GroupFooter2 });
        ComponentStorage.AddRange(new IComponent[] { objectDataSource1 });
        DataMember = "Items";
        DataSource = objectDataSource1;
        resources.ApplyResources(this, "$this");
        Version = "23.1";
        ((ISupportInitialize)tableFooter).EndInit();
        ((ISupportInitialize)tableHeader).EndInit();
        ((ISupportInitialize)tableRow).EndInit();
        ((ISupportInitialize)objectDataSource1).EndInit();
        ((ISupportInitialize)this).EndInit();
    }

    #endregion
}
