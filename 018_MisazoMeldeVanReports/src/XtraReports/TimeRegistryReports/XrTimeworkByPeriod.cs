/*
 * Lays out a DevExpress report of the `Timework` rows in a `TimeworkReport`. Rows are grouped by
 * year, period, owner name and owner id, and detail rows are sorted by From, ProjectName and
 * FeeCodeCode. The constructor runs the designer setup, adjusts headers and footer labels from the
 * model's flags, attaches a footer subreport and binds the model last. At print time, a handler
 * fills the group footer's summary label with per-fee-code quantity totals read from the model.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;

[Localization("397bbe18-3d50-4eca-a81a-cf00af42bd9c")]
public class XrTimeworkByPeriod : XtraReport {
    private readonly TimeworkReport _model;
    private IContainer components;
    private DetailBand Detail;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private XRLabel xrLabel2;
    private XRTable xrTable5;
    private XRTableRow xrTableRow5;
    private XRTableCell headPeriod;
    private XRTableCell xrTableCell25;
    private XRTableCell xrTableCell26;
    private XRTableCell xrTableCell27;
    private XRTableCell headOwner;
    private XRTableCell xrTableCell29;
    private XRTableCell xrTableCell30;
    private XRTableCell xrTableCell31;
    private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcTimeworkList;
    private XRTable xrTable7;
    private XRTableRow xrTableRow7;
    private XRTableCell xrTableCell38;
    private XRTableCell xrTableCell39;
    private XRTableCell xrTableCell40;
    private XRTableCell xrTableCell41;
    private XRTableCell xrTableCell42;
    private XRTableCell xrTableCell43;
    private XRTable xrTable6;
    private XRTableRow xrTableRow6;
    private XRTableCell xrTableCell32;
    private XRTableCell xrTableCell33;
    private XRTableCell xrTableCell34;
    private XRTableCell xrTableCell35;
    private XRTableCell xrTableCell36;
    private XRTableCell xrTableCell37;
    private XRTable xrTable8;
    private XRTableRow xrTableRow8;
    private XRTableCell xrTableCell44;
    private XRTableCell xrTableCell45;
    private XRTableCell xrTableCell46;
    private XRLabel xrLabelSum;
    private XRLabel xrLabelSummary;
    private XRSubreport xrFooter;
    private GroupHeaderBand GroupHeader1;
    private GroupFooterBand GroupFooter1;
    private XRPanel xrPanel1;

    /// <summary>
    /// `InitializeComponent` must run first, because every control touched below is created there.
    /// </summary>
    public XrTimeworkByPeriod(TimeworkReport model) {
        InitializeComponent();
        _model = model;
            
        xrFooter.ReportSource = new XrFooter
        {
            Company = model.Company, 
            Container = xrFooter,
            PrintDate = model.PrintDate
        };
        // With the flag off, both footer labels leave the band, so neither the per-fee-code lines
        // nor the group's running total are printed.
        if (!model.PrintFeeCodeSummary)
        {
            GroupFooter1.Controls.Remove(xrLabelSummary);
            GroupFooter1.Controls.Remove(xrLabelSum);
        }
        if (model.OnlyMachines)
        {
            headOwner.Text = Resources.MachineId;
        }

        if (model.ByMonth)
        {
            headPeriod.Text = Resources.MonthK;
        }
        xrLabelSummary.BeforePrint += XrLabelSummary_BeforePrint;
        // Replaces the type assigned as the data source in `InitializeComponent` with the live
        // model; the report's `DataMember` "TimeWorks" then reads its list.
        bindSrcTimeworkList.DataSource = model;
        
    }

    /// <summary>
    /// In the group footer, the current row belongs to the group just printed. The handler filters
    /// on Year, Period and OwnerId, then sums Quantity per FeeCodeCode. For example, entries A=2,
    /// A=3 and B=1 give two lines: A with 5 and B with 1. Lines follow the order in which each code
    /// first appears in TimeWorks.
    /// </summary>
    private void XrLabelSummary_BeforePrint(object sender, CancelEventArgs e) {
        var obj = GetCurrentRow();
        // For any other row type, the label keeps its previous text.
        if (obj is Timework timework)
        {
            List<string> lstLines= [];
            foreach (IGrouping <string, Timework> items in _model.TimeWorks.Where(
                         p => p.Year == timework.Year && p.Period == timework.Period && p.OwnerId == timework.OwnerId)
                         .GroupBy(p => p.FeeCodeCode))
            {
                lstLines.Add(string.Format(Resources.SumPayCodeX, items.Key, items.Sum(p => p.Quantity)));
            }
            xrLabelSummary.Text = string.Join(Environment.NewLine , lstLines);
        }
    }

    protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Group footer breaks the page after each group except the last, and its sum label totals
        /// Quantity per group.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrTimeworkByPeriod));
            XRSummary xrSummary2 = new XRSummary();
            Detail = new DetailBand();
            xrTable7 = new XRTable();
            xrTableRow7 = new XRTableRow();
            xrTableCell38 = new XRTableCell();
            xrTableCell39 = new XRTableCell();
            xrTableCell40 = new XRTableCell();
            xrTableCell41 = new XRTableCell();
            xrTableCell42 = new XRTableCell();
            xrTableCell43 = new XRTableCell();
            xrLabel2 = new XRLabel();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            xrFooter = new XRSubreport();
            xrTable6 = new XRTable();
            xrTableRow6 = new XRTableRow();
            xrTableCell32 = new XRTableCell();
            xrTableCell33 = new XRTableCell();
            xrTableCell34 = new XRTableCell();
            xrTableCell35 = new XRTableCell();
            xrTableCell36 = new XRTableCell();
            xrTableCell37 = new XRTableCell();
            xrTable5 = new XRTable();
            xrTableRow5 = new XRTableRow();
            headPeriod = new XRTableCell();
            xrTableCell25 = new XRTableCell();
            xrTableCell26 = new XRTableCell();
            xrTableCell27 = new XRTableCell();
            headOwner = new XRTableCell();
            xrTableCell29 = new XRTableCell();
            xrTableCell30 = new XRTableCell();
            xrTableCell31 = new XRTableCell();
            xrLabelSummary = new XRLabel();
            xrLabelSum = new XRLabel();
            xrTable8 = new XRTable();
            xrTableRow8 = new XRTableRow();
            xrTableCell44 = new XRTableCell();
            xrTableCell45 = new XRTableCell();
            xrTableCell46 = new XRTableCell();
            bindSrcTimeworkList = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            GroupHeader1 = new GroupHeaderBand();
            GroupFooter1 = new GroupFooterBand();
            xrPanel1 = new XRPanel();
            ((ISupportInitialize)xrTable7).BeginInit();
            ((ISupportInitialize)xrTable6).BeginInit();
            ((ISupportInitialize)xrTable5).BeginInit();
            ((ISupportInitialize)xrTable8).BeginInit();
            ((ISupportInitialize)bindSrcTimeworkList).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrTable7 });
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SortFields.AddRange(new GroupField[] { new GroupField("From", XRColumnSortOrder.Ascending), new GroupField("ProjectName", XRColumnSortOrder.Ascending), new GroupField("FeeCodeCode", XRColumnSortOrder.Ascending) });
            // 
            // xrTable7
            // 
            resources.ApplyResources(xrTable7, "xrTable7");
            xrTable7.Name = "xrTable7";
            xrTable7.Rows.AddRange(new XRTableRow[] { xrTableRow7 });
            xrTable7.StylePriority.UseFont = false;
            // 
            // xrTableRow7
            // 
            xrTableRow7.Cells.AddRange(new XRTableCell[] { xrTableCell38, xrTableCell39, xrTableCell40, xrTableCell41, xrTableCell42, xrTableCell43 });
            xrTableRow7.Name = "xrTableRow7";
            resources.ApplyResources(xrTableRow7, "xrTableRow7");
            // 
            // xrTableCell38
            // 
            xrTableCell38.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrTableCell38.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[From]") });
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
            xrTableCell38.StylePriority.UseBorders = false;
            xrTableCell38.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell38, "xrTableCell38");
            // 
            // xrTableCell39
            // 
            xrTableCell39.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrTableCell39.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[From]") });
            xrTableCell39.Name = "xrTableCell39";
            xrTableCell39.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
            xrTableCell39.StylePriority.UseBorders = false;
            xrTableCell39.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell39, "xrTableCell39");
            // 
            // xrTableCell40
            // 
            xrTableCell40.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrTableCell40.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[ProjectName]") });
            xrTableCell40.Name = "xrTableCell40";
            xrTableCell40.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
            xrTableCell40.StylePriority.UseBorders = false;
            xrTableCell40.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell40, "xrTableCell40");
            // 
            // xrTableCell41
            // 
            xrTableCell41.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrTableCell41.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CostGroupName]") });
            xrTableCell41.Name = "xrTableCell41";
            xrTableCell41.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
            xrTableCell41.StylePriority.UseBorders = false;
            xrTableCell41.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell41, "xrTableCell41");
            // 
            // xrTableCell42
            // 
            xrTableCell42.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrTableCell42.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[FeeCodeCode]") });
            xrTableCell42.Name = "xrTableCell42";
            xrTableCell42.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
            xrTableCell42.StylePriority.UseBorders = false;
            xrTableCell42.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell42, "xrTableCell42");
            // 
            // xrTableCell43
            // 
            xrTableCell43.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell43.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Quantity]") });
            xrTableCell43.Name = "xrTableCell43";
            xrTableCell43.Padding = new PaddingInfo(5, 5, 0, 0, 100F);
            xrTableCell43.StylePriority.UseBorders = false;
            xrTableCell43.StylePriority.UsePadding = false;
            xrTableCell43.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell43, "xrTableCell43");
            // 
            // xrLabel2
            // 
            resources.ApplyResources(xrLabel2, "xrLabel2");
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            // 
            // TopMargin
            // 
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(TopMargin, "TopMargin");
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
            // xrTable6
            // 
            resources.ApplyResources(xrTable6, "xrTable6");
            xrTable6.Name = "xrTable6";
            xrTable6.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable6.Rows.AddRange(new XRTableRow[] { xrTableRow6 });
            // 
            // xrTableRow6
            // 
            xrTableRow6.Cells.AddRange(new XRTableCell[] { xrTableCell32, xrTableCell33, xrTableCell34, xrTableCell35, xrTableCell36, xrTableCell37 });
            xrTableRow6.Name = "xrTableRow6";
            xrTableRow6.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow6, "xrTableRow6");
            // 
            // xrTableCell32
            // 
            xrTableCell32.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(xrTableCell32, "xrTableCell32");
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell32.StylePriority.UseBorders = false;
            // 
            // xrTableCell33
            // 
            xrTableCell33.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(xrTableCell33, "xrTableCell33");
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell33.StylePriority.UseBorders = false;
            // 
            // xrTableCell34
            // 
            xrTableCell34.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(xrTableCell34, "xrTableCell34");
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell34.StylePriority.UseBorders = false;
            // 
            // xrTableCell35
            // 
            xrTableCell35.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(xrTableCell35, "xrTableCell35");
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell35.StylePriority.UseBorders = false;
            // 
            // xrTableCell36
            // 
            xrTableCell36.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(xrTableCell36, "xrTableCell36");
            xrTableCell36.Name = "xrTableCell36";
            xrTableCell36.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell36.StylePriority.UseBorders = false;
            // 
            // xrTableCell37
            // 
            xrTableCell37.Borders = DevExpress.XtraPrinting.BorderSide.All;
            resources.ApplyResources(xrTableCell37, "xrTableCell37");
            xrTableCell37.Name = "xrTableCell37";
            xrTableCell37.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell37.StylePriority.UseBorders = false;
            // 
            // xrTable5
            // 
            resources.ApplyResources(xrTable5, "xrTable5");
            xrTable5.Name = "xrTable5";
            xrTable5.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable5.Rows.AddRange(new XRTableRow[] { xrTableRow5 });
            // 
            // xrTableRow5
            // 
            xrTableRow5.Cells.AddRange(new XRTableCell[] { headPeriod, xrTableCell25, xrTableCell26, xrTableCell27, headOwner, xrTableCell29, xrTableCell30, xrTableCell31 });
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow5, "xrTableRow5");
            // 
            // headPeriod
            // 
            headPeriod.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(headPeriod, "headPeriod");
            headPeriod.Name = "headPeriod";
            headPeriod.Padding = new PaddingInfo(2, 2, 12, 0, 100F);
            // 
            // xrTableCell25
            // 
            xrTableCell25.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell25.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Period]") });
            resources.ApplyResources(xrTableCell25, "xrTableCell25");
            xrTableCell25.Name = "xrTableCell25";
            xrTableCell25.Padding = new PaddingInfo(2, 2, 12, 0, 100F);
            // 
            // xrTableCell26
            // 
            xrTableCell26.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(xrTableCell26, "xrTableCell26");
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.Padding = new PaddingInfo(2, 2, 12, 0, 100F);
            // 
            // xrTableCell27
            // 
            xrTableCell27.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell27.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Year]") });
            resources.ApplyResources(xrTableCell27, "xrTableCell27");
            xrTableCell27.Name = "xrTableCell27";
            xrTableCell27.Padding = new PaddingInfo(2, 2, 12, 0, 100F);
            // 
            // headOwner
            // 
            headOwner.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(headOwner, "headOwner");
            headOwner.Name = "headOwner";
            headOwner.Padding = new PaddingInfo(2, 2, 12, 0, 100F);
            // 
            // xrTableCell29
            // 
            xrTableCell29.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell29.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[OwnerCode]") });
            resources.ApplyResources(xrTableCell29, "xrTableCell29");
            xrTableCell29.Name = "xrTableCell29";
            xrTableCell29.Padding = new PaddingInfo(2, 2, 12, 0, 100F);
            // 
            // xrTableCell30
            // 
            xrTableCell30.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(xrTableCell30, "xrTableCell30");
            xrTableCell30.Name = "xrTableCell30";
            xrTableCell30.Padding = new PaddingInfo(2, 2, 12, 0, 100F);
            // 
            // xrTableCell31
            // 
            xrTableCell31.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell31.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[OwnerName]") });
            resources.ApplyResources(xrTableCell31, "xrTableCell31");
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.Padding = new PaddingInfo(2, 2, 12, 0, 100F);
            // 
            // xrLabelSummary
            // 
            xrLabelSummary.CanShrink = true;
            resources.ApplyResources(xrLabelSummary, "xrLabelSummary");
            xrLabelSummary.Multiline = true;
            xrLabelSummary.Name = "xrLabelSummary";
            xrLabelSummary.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelSummary.StylePriority.UseFont = false;
            // 
            // xrLabelSum
            // 
            xrLabelSum.CanShrink = true;
            xrLabelSum.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([Quantity])") });
            resources.ApplyResources(xrLabelSum, "xrLabelSum");
            xrLabelSum.Name = "xrLabelSum";
            xrLabelSum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelSum.StylePriority.UseFont = false;
            xrLabelSum.StylePriority.UseTextAlignment = false;
            xrSummary2.Running = SummaryRunning.Group;
            xrLabelSum.Summary = xrSummary2;
            // 
            // xrTable8
            // 
            xrTable8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(xrTable8, "xrTable8");
            xrTable8.Name = "xrTable8";
            xrTable8.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable8.Rows.AddRange(new XRTableRow[] { xrTableRow8 });
            // 
            // xrTableRow8
            // 
            xrTableRow8.Cells.AddRange(new XRTableCell[] { xrTableCell44, xrTableCell45, xrTableCell46 });
            xrTableRow8.Name = "xrTableRow8";
            xrTableRow8.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow8, "xrTableRow8");
            // 
            // xrTableCell44
            // 
            xrTableCell44.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell44.BorderWidth = 2F;
            resources.ApplyResources(xrTableCell44, "xrTableCell44");
            xrTableCell44.Name = "xrTableCell44";
            xrTableCell44.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrTableCell45
            // 
            xrTableCell45.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell45.BorderWidth = 2F;
            resources.ApplyResources(xrTableCell45, "xrTableCell45");
            xrTableCell45.Name = "xrTableCell45";
            xrTableCell45.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrTableCell46
            // 
            xrTableCell46.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell46.BorderWidth = 2F;
            resources.ApplyResources(xrTableCell46, "xrTableCell46");
            xrTableCell46.Name = "xrTableCell46";
            xrTableCell46.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // bindSrcTimeworkList
            // 
            bindSrcTimeworkList.DataSource = typeof(TimeworkReport);
            bindSrcTimeworkList.Name = "bindSrcTimeworkList";
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] {
            xrTable6,
            xrTable5,
            xrLabel2});
            GroupHeader1.GroupFields.AddRange(new GroupField[] {
            new GroupField("Year", XRColumnSortOrder.Ascending),
            new GroupField("Period", XRColumnSortOrder.Ascending),
            new GroupField("OwnerName", XRColumnSortOrder.Ascending),
            new GroupField("OwnerId", XRColumnSortOrder.Ascending)});
            resources.ApplyResources(GroupHeader1, "GroupHeader1");
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.RepeatEveryPage = true;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new XRControl[] {
            xrLabelSum,
            xrLabelSummary,
            xrTable8,
            xrPanel1});
            resources.ApplyResources(GroupFooter1, "GroupFooter1");
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.PageBreak = PageBreak.AfterBandExceptLastEntry;
            // 
            // xrPanel1
            // 
            xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right;
            resources.ApplyResources(xrPanel1, "xrPanel1");
            xrPanel1.Name = "xrPanel1";
            xrPanel1.StylePriority.UseBorders = false;
            // 
            // XrTimeworkByPeriod
            // 
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, GroupHeader1, GroupFooter1 });
            DataMember = "TimeWorks";
            DataSource = bindSrcTimeworkList;
            resources.ApplyResources(this, "$this");
            Version = "23.1";
            ((ISupportInitialize)xrTable7).EndInit();
            ((ISupportInitialize)xrTable6).EndInit();
            ((ISupportInitialize)xrTable5).EndInit();
            ((ISupportInitialize)xrTable8).EndInit();
            ((ISupportInitialize)bindSrcTimeworkList).EndInit();
            ((ISupportInitialize)this).EndInit();

        }
        #endregion
    }
