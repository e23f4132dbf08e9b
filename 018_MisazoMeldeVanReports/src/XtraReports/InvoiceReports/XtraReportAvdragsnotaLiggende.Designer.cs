#region Using directives

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraRichEdit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;
using DevExpress.DataAccess.ObjectBinding;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using System.Linq;
using Misazo.MeldeVan.Application.Reports.Models;
using DevExpress.XtraPrinting;
#endregion

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports
{
    [Localization("948d68f4-1d88-462a-94f2-0def05ff4d69")]
    public class XtraReportAvdragsnotaLiggende : XtraReport
    {
        #region Variables
        private System.ComponentModel.IContainer components;
        private XRTableCell xrTableCell60;
        private GroupHeaderBand GroupHeaderGroupable;
        private XRTable xrTable6;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell56;
        private XRLabel xrLabel22;
        private XRLabel xrLabel21;
        private XRTable xrTable5;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell51;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCell53;
        private XRTableCell xrTableCell59;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCell63;
        private XRTableCell xrTableCell64;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell71;
        private XRTableCell xrTableCell69;
        private XRTableCell xrTableCell67;
        private XRTableCell xrTableCell68;
        private DetailBand Detail3;
        private XRLabel xrLabel20;
        private GroupHeaderBand GroupHeaderAdditional;
        private XRTable xrTable7;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell57;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCell61;
        private XRCrossBandBox xrCrossBandBox4;
        private GroupFooterBand GroupFooterGroupable;
        private XRLabel xrLabelKapittelName;
        private XRLabel xrLabel19;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private PageHeaderBand PageHeader;
        private BottomMarginBand BottomMargin;
        private DetailReportBand DetailReportGroupable;
        private DetailBand Detail2;
        private XRLabel xrLabelAdditionalKapittel;
        private XRLabel xrLabel16;
        private GroupFooterBand GroupFooterAdditional;
        private DetailReportBand DetailReportAdditional;
        private XRLabel xrLabel18;
        private XRLabel xrLabel13;
        private XRLabel xrLabel17;
        private XRCrossBandBox xrCrossBandBox5;
        private XRTable xrTable10;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell82;
        private XRTableCell xrTableCell83;
        private XRTableCell xrTableCell84;
        private XRTableCell xrTableCell85;
        private XRTableCell xrTableCell86;
        private XRTableCell xrTableCell87;
        private XRTableCell xrTableCell88;
        private XRTableCell xrTableCell89;
        private XRTableCell xrTableCell90;
        private XRTableCell xrTableCell91;
        private XRTableCell xrTableCell92;
        private XRTableCell xrTableCell93;
        private XRTableCell xrTableCell94;
        private XRTable xrTable11;
        private XRTableRow xrTableRow17;
        private XRTableCell xrTableCell102;
        private XRTableCell xrTableCell103;
        private XRTableCell xrTableCell104;
        private XRTableCell xrTableCell105;
        private XRTableCell xrTableCell106;
        private XRTableCell xrTableCell95;
        private XRSubreport xrHeader;
        private XRSubreport xrFooter;
        private XRTable xrTable9;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell99;
        private XRTableCell xrTableCell79;
        private XRTableCell xrTableCell97;
        private XRTableCell xrTableCell80;
        private XRTableCell xrTableCell96;
        private XRTableCell xrTableCell98;
        private XRTableCell xrTableCell81;
        private XRTableCell xrTableCell100;
        private XRTableCell xrTableCell101;
        private XRTable xrTable12;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell107;
        private XRTableCell xrTableCell108;
        private XRTableCell xrTableCell109;
        private XRTableCell xrTableCell110;
        private XRTableCell xrTableCell111;
        private XRTableCell xrTableCell112;
        private XRSubreport xrFront;
        private ObjectDataSource objectDataSource1;
        private ReportHeaderBand ReportHeader;
        private GroupHeaderBand GroupHeader2;
        private GroupFooterBand GroupFooter2;
        private ReportFooterBand ReportFooter1;
        private Color _bgColor = System.Drawing.Color.Transparent;
        #endregion
        #region Constructors

        public XtraReportAvdragsnotaLiggende(OutgoingInvoiceReport model)
        {
            InitializeComponent();

            // Subreports
            xrHeader.ReportSource = new XrHeader { Company = model.Company, Project = model.Project, Container = xrHeader, HideOnFirstPage = true };
            xrFooter.ReportSource = new XrFooter { Company = model.Company, SpecialFirstPage = true, HidePageNumber = true, PrintDate = model.PrintDate, Container = xrFooter, User = model.User };
            xrFront.ReportSource = new XrInvoiceFront(model);
            
            if (!model.GroupByChapterLevel.HasValue)
            {
                GroupHeader2.GroupFields.Clear();
                xrTableRow7.Cells.Clear();
                xrTableRow7.Cells.Add(new XRTableCell { Borders = BorderSide.Top });
            }

            SetPostNrWith(model.Items.Select(p => p.PostNr).ToArray());
            // Datasource
            objectDataSource1.DataSource = model;
        }

        private void xrTableRow13_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Zebra striping rows
            ((XRTableRow)sender).BackColor = _bgColor;
            _bgColor = (_bgColor == System.Drawing.Color.Transparent) ? Color.FromArgb(224, 224, 224) : Color.Transparent;
        }
        #endregion

        private void xrTable11_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            e.Cancel = e.PageIndex == 0;
        }

        private void SetPostNrWith(string[] nrs)
        {
            var stringWidth = Service.GetStringMaxWidth(nrs, xrTableCell82.Font);
            var newWidth = stringWidth + xrTableCell82.Padding.Left + xrTableCell82.Padding.Right + 1
                           - xrTableCell82.WidthF;

            xrTableCell82.WidthF += newWidth;
            xrTableCell51.WidthF += newWidth;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XtraReportAvdragsnotaLiggende));
            XRSummary xrSummary1 = new XRSummary();
            XRSummary xrSummary2 = new XRSummary();
            XRSummary xrSummary3 = new XRSummary();
            XRSummary xrSummary4 = new XRSummary();
            XRSummary xrSummary5 = new XRSummary();
            XRSummary xrSummary6 = new XRSummary();
            XRSummary xrSummary7 = new XRSummary();
            XRSummary xrSummary8 = new XRSummary();
            XRSummary xrSummary9 = new XRSummary();
            XRSummary xrSummary10 = new XRSummary();
            XRSummary xrSummary11 = new XRSummary();
            XRSummary xrSummary12 = new XRSummary();
            XRSummary xrSummary13 = new XRSummary();
            XRSummary xrSummary14 = new XRSummary();
            XRSummary xrSummary15 = new XRSummary();
            XRSummary xrSummary16 = new XRSummary();
            xrTableCell60 = new XRTableCell();
            GroupHeaderGroupable = new GroupHeaderBand();
            xrTable6 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell54 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            xrTableCell56 = new XRTableCell();
            xrTable11 = new XRTable();
            xrTableRow17 = new XRTableRow();
            xrTableCell95 = new XRTableCell();
            xrTableCell102 = new XRTableCell();
            xrTableCell103 = new XRTableCell();
            xrTableCell104 = new XRTableCell();
            xrTableCell105 = new XRTableCell();
            xrTableCell106 = new XRTableCell();
            xrTable9 = new XRTable();
            xrTableRow7 = new XRTableRow();
            xrTableCell99 = new XRTableCell();
            xrTableCell79 = new XRTableCell();
            xrTableCell97 = new XRTableCell();
            xrTableCell80 = new XRTableCell();
            xrTableCell96 = new XRTableCell();
            xrTableCell98 = new XRTableCell();
            xrTableCell81 = new XRTableCell();
            xrLabel22 = new XRLabel();
            xrLabel21 = new XRLabel();
            xrTable5 = new XRTable();
            xrTableRow11 = new XRTableRow();
            xrTableCell51 = new XRTableCell();
            xrTableCell52 = new XRTableCell();
            xrTableCell53 = new XRTableCell();
            xrTableCell100 = new XRTableCell();
            xrTableCell59 = new XRTableCell();
            xrTableCell62 = new XRTableCell();
            xrTableCell63 = new XRTableCell();
            xrTableCell64 = new XRTableCell();
            xrTableCell66 = new XRTableCell();
            xrTableCell71 = new XRTableCell();
            xrTableCell69 = new XRTableCell();
            xrTableCell67 = new XRTableCell();
            xrTableCell68 = new XRTableCell();
            Detail3 = new DetailBand();
            xrLabel20 = new XRLabel();
            GroupHeaderAdditional = new GroupHeaderBand();
            xrTable7 = new XRTable();
            xrTableRow3 = new XRTableRow();
            xrTableCell57 = new XRTableCell();
            xrTableCell58 = new XRTableCell();
            xrTableCell61 = new XRTableCell();
            xrCrossBandBox4 = new XRCrossBandBox();
            GroupFooterGroupable = new GroupFooterBand();
            xrLabelKapittelName = new XRLabel();
            xrLabel19 = new XRLabel();
            Detail = new DetailBand();
            xrTable10 = new XRTable();
            xrTableRow13 = new XRTableRow();
            xrTableCell82 = new XRTableCell();
            xrTableCell83 = new XRTableCell();
            xrTableCell84 = new XRTableCell();
            xrTableCell101 = new XRTableCell();
            xrTableCell85 = new XRTableCell();
            xrTableCell86 = new XRTableCell();
            xrTableCell88 = new XRTableCell();
            xrTableCell87 = new XRTableCell();
            xrTableCell89 = new XRTableCell();
            xrTableCell90 = new XRTableCell();
            xrTableCell91 = new XRTableCell();
            xrTableCell92 = new XRTableCell();
            xrTableCell93 = new XRTableCell();
            xrTableCell94 = new XRTableCell();
            xrFront = new XRSubreport();
            objectDataSource1 = new ObjectDataSource(components);
            xrTable12 = new XRTable();
            xrTableRow10 = new XRTableRow();
            xrTableCell107 = new XRTableCell();
            xrTableCell108 = new XRTableCell();
            xrTableCell109 = new XRTableCell();
            xrTableCell110 = new XRTableCell();
            xrTableCell111 = new XRTableCell();
            xrTableCell112 = new XRTableCell();
            TopMargin = new TopMarginBand();
            xrHeader = new XRSubreport();
            PageHeader = new PageHeaderBand();
            BottomMargin = new BottomMarginBand();
            xrFooter = new XRSubreport();
            DetailReportGroupable = new DetailReportBand();
            Detail2 = new DetailBand();
            xrLabelAdditionalKapittel = new XRLabel();
            xrLabel16 = new XRLabel();
            GroupFooterAdditional = new GroupFooterBand();
            DetailReportAdditional = new DetailReportBand();
            xrLabel18 = new XRLabel();
            xrLabel13 = new XRLabel();
            xrLabel17 = new XRLabel();
            xrCrossBandBox5 = new XRCrossBandBox();
            ReportHeader = new ReportHeaderBand();
            GroupHeader2 = new GroupHeaderBand();
            GroupFooter2 = new GroupFooterBand();
            ReportFooter1 = new ReportFooterBand();
            ((ISupportInitialize)xrTable6).BeginInit();
            ((ISupportInitialize)xrTable11).BeginInit();
            ((ISupportInitialize)xrTable9).BeginInit();
            ((ISupportInitialize)xrTable5).BeginInit();
            ((ISupportInitialize)xrTable7).BeginInit();
            ((ISupportInitialize)xrTable10).BeginInit();
            ((ISupportInitialize)objectDataSource1).BeginInit();
            ((ISupportInitialize)xrTable12).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // xrTableCell60
            // 
            xrTableCell60.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell60, "xrTableCell60");
            xrTableCell60.Name = "xrTableCell60";
            xrTableCell60.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell60.StylePriority.UseBorders = false;
            xrTableCell60.StylePriority.UseTextAlignment = false;
            // 
            // GroupHeaderGroupable
            // 
            GroupHeaderGroupable.Controls.AddRange(new XRControl[] { xrTable6 });
            GroupHeaderGroupable.GroupFields.AddRange(new GroupField[] { new GroupField("POSTNR", XRColumnSortOrder.Ascending) });
            GroupHeaderGroupable.GroupUnion = GroupUnion.WithFirstDetail;
            resources.ApplyResources(GroupHeaderGroupable, "GroupHeaderGroupable");
            GroupHeaderGroupable.Name = "GroupHeaderGroupable";
            GroupHeaderGroupable.RepeatEveryPage = true;
            // 
            // xrTable6
            // 
            resources.ApplyResources(xrTable6, "xrTable6");
            xrTable6.Name = "xrTable6";
            xrTable6.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell54, xrTableCell5, xrTableCell56 });
            xrTableRow1.Name = "xrTableRow1";
            resources.ApplyResources(xrTableRow1, "xrTableRow1");
            // 
            // xrTableCell54
            // 
            xrTableCell54.Name = "xrTableCell54";
            xrTableCell54.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            resources.ApplyResources(xrTableCell54, "xrTableCell54");
            // 
            // xrTableCell5
            // 
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            resources.ApplyResources(xrTableCell5, "xrTableCell5");
            // 
            // xrTableCell56
            // 
            xrTableCell56.Name = "xrTableCell56";
            xrTableCell56.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            resources.ApplyResources(xrTableCell56, "xrTableCell56");
            // 
            // xrTable11
            // 
            resources.ApplyResources(xrTable11, "xrTable11");
            xrTable11.Name = "xrTable11";
            xrTable11.Rows.AddRange(new XRTableRow[] { xrTableRow17 });
            xrTable11.PrintOnPage += new PrintOnPageEventHandler(xrTable11_PrintOnPage);
            // 
            // xrTableRow17
            // 
            xrTableRow17.Cells.AddRange(new XRTableCell[] { xrTableCell95, xrTableCell102, xrTableCell103, xrTableCell104, xrTableCell105, xrTableCell106 });
            xrTableRow17.Name = "xrTableRow17";
            resources.ApplyResources(xrTableRow17, "xrTableRow17");
            // 
            // xrTableCell95
            // 
            resources.ApplyResources(xrTableCell95, "xrTableCell95");
            xrTableCell95.Name = "xrTableCell95";
            xrTableCell95.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell95.StylePriority.UseFont = false;
            xrTableCell95.StylePriority.UsePadding = false;
            xrTableCell95.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell102
            // 
            xrTableCell102.Borders = BorderSide.None;
            xrTableCell102.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([OriginalPostPrice])") });
            resources.ApplyResources(xrTableCell102, "xrTableCell102");
            xrTableCell102.Name = "xrTableCell102";
            xrTableCell102.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell102.StylePriority.UseBorders = false;
            xrTableCell102.StylePriority.UseFont = false;
            xrTableCell102.StylePriority.UsePadding = false;
            xrTableCell102.StylePriority.UseTextAlignment = false;
            xrSummary1.IgnoreNullValues = true;
            xrSummary1.Running = SummaryRunning.Page;
            xrTableCell102.Summary = xrSummary1;
            // 
            // xrTableCell103
            // 
            xrTableCell103.Borders = BorderSide.None;
            xrTableCell103.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([PreviousPostPrice])") });
            resources.ApplyResources(xrTableCell103, "xrTableCell103");
            xrTableCell103.Name = "xrTableCell103";
            xrTableCell103.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell103.StylePriority.UseBorders = false;
            xrTableCell103.StylePriority.UseFont = false;
            xrTableCell103.StylePriority.UsePadding = false;
            xrTableCell103.StylePriority.UseTextAlignment = false;
            xrSummary2.IgnoreNullValues = true;
            xrSummary2.Running = SummaryRunning.Page;
            xrTableCell103.Summary = xrSummary2;
            // 
            // xrTableCell104
            // 
            xrTableCell104.Borders = BorderSide.None;
            xrTableCell104.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([PeriodPostPrice])") });
            resources.ApplyResources(xrTableCell104, "xrTableCell104");
            xrTableCell104.Name = "xrTableCell104";
            xrTableCell104.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell104.StylePriority.UseBorders = false;
            xrTableCell104.StylePriority.UseFont = false;
            xrTableCell104.StylePriority.UsePadding = false;
            xrTableCell104.StylePriority.UseTextAlignment = false;
            xrSummary3.IgnoreNullValues = true;
            xrSummary3.Running = SummaryRunning.Page;
            xrTableCell104.Summary = xrSummary3;
            // 
            // xrTableCell105
            // 
            xrTableCell105.Borders = BorderSide.None;
            xrTableCell105.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([VatAmount])") });
            resources.ApplyResources(xrTableCell105, "xrTableCell105");
            xrTableCell105.Name = "xrTableCell105";
            xrTableCell105.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell105.StylePriority.UseBorders = false;
            xrTableCell105.StylePriority.UseFont = false;
            xrTableCell105.StylePriority.UsePadding = false;
            xrTableCell105.StylePriority.UseTextAlignment = false;
            xrSummary4.IgnoreNullValues = true;
            xrSummary4.Running = SummaryRunning.Page;
            xrTableCell105.Summary = xrSummary4;
            // 
            // xrTableCell106
            // 
            xrTableCell106.Borders = BorderSide.None;
            xrTableCell106.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([TotalPostPrice])") });
            resources.ApplyResources(xrTableCell106, "xrTableCell106");
            xrTableCell106.Name = "xrTableCell106";
            xrTableCell106.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell106.StylePriority.UseBorders = false;
            xrTableCell106.StylePriority.UseFont = false;
            xrTableCell106.StylePriority.UsePadding = false;
            xrTableCell106.StylePriority.UseTextAlignment = false;
            xrSummary5.IgnoreNullValues = true;
            xrSummary5.Running = SummaryRunning.Page;
            xrTableCell106.Summary = xrSummary5;
            // 
            // xrTable9
            // 
            resources.ApplyResources(xrTable9, "xrTable9");
            xrTable9.Name = "xrTable9";
            xrTable9.Rows.AddRange(new XRTableRow[] { xrTableRow7 });
            // 
            // xrTableRow7
            // 
            xrTableRow7.Cells.AddRange(new XRTableCell[] { xrTableCell99, xrTableCell79, xrTableCell97, xrTableCell80, xrTableCell96, xrTableCell98, xrTableCell81 });
            xrTableRow7.Name = "xrTableRow7";
            resources.ApplyResources(xrTableRow7, "xrTableRow7");
            // 
            // xrTableCell99
            // 
            xrTableCell99.Borders = BorderSide.Top;
            resources.ApplyResources(xrTableCell99, "xrTableCell99");
            xrTableCell99.Name = "xrTableCell99";
            xrTableCell99.StylePriority.UseBorders = false;
            xrTableCell99.StylePriority.UseFont = false;
            // 
            // xrTableCell79
            // 
            xrTableCell79.Borders = BorderSide.Top;
            xrTableCell79.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([OriginalPostPrice])") });
            resources.ApplyResources(xrTableCell79, "xrTableCell79");
            xrTableCell79.Name = "xrTableCell79";
            xrTableCell79.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell79.StylePriority.UseBorders = false;
            xrTableCell79.StylePriority.UseFont = false;
            xrTableCell79.StylePriority.UsePadding = false;
            xrTableCell79.StylePriority.UseTextAlignment = false;
            xrSummary6.IgnoreNullValues = true;
            xrSummary6.Running = SummaryRunning.Group;
            xrTableCell79.Summary = xrSummary6;
            // 
            // xrTableCell97
            // 
            xrTableCell97.Borders = BorderSide.Top;
            xrTableCell97.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([PreviousPostPrice])") });
            resources.ApplyResources(xrTableCell97, "xrTableCell97");
            xrTableCell97.Name = "xrTableCell97";
            xrTableCell97.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell97.StylePriority.UseBorders = false;
            xrTableCell97.StylePriority.UseFont = false;
            xrTableCell97.StylePriority.UsePadding = false;
            xrTableCell97.StylePriority.UseTextAlignment = false;
            xrSummary7.IgnoreNullValues = true;
            xrSummary7.Running = SummaryRunning.Group;
            xrTableCell97.Summary = xrSummary7;
            // 
            // xrTableCell80
            // 
            xrTableCell80.Borders = BorderSide.Top;
            xrTableCell80.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([PeriodPostPrice])") });
            resources.ApplyResources(xrTableCell80, "xrTableCell80");
            xrTableCell80.Name = "xrTableCell80";
            xrTableCell80.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell80.StylePriority.UseBorders = false;
            xrTableCell80.StylePriority.UseFont = false;
            xrTableCell80.StylePriority.UsePadding = false;
            xrTableCell80.StylePriority.UseTextAlignment = false;
            xrSummary8.IgnoreNullValues = true;
            xrSummary8.Running = SummaryRunning.Group;
            xrTableCell80.Summary = xrSummary8;
            // 
            // xrTableCell96
            // 
            xrTableCell96.Borders = BorderSide.Top;
            xrTableCell96.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([VatAmount])") });
            resources.ApplyResources(xrTableCell96, "xrTableCell96");
            xrTableCell96.Name = "xrTableCell96";
            xrTableCell96.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell96.StylePriority.UseBorders = false;
            xrTableCell96.StylePriority.UseFont = false;
            xrTableCell96.StylePriority.UsePadding = false;
            xrTableCell96.StylePriority.UseTextAlignment = false;
            xrSummary9.IgnoreNullValues = true;
            xrSummary9.Running = SummaryRunning.Group;
            xrTableCell96.Summary = xrSummary9;
            // 
            // xrTableCell98
            // 
            xrTableCell98.Borders = BorderSide.Top;
            xrTableCell98.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([TotalPostPrice])") });
            resources.ApplyResources(xrTableCell98, "xrTableCell98");
            xrTableCell98.Name = "xrTableCell98";
            xrTableCell98.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell98.StylePriority.UseBorders = false;
            xrTableCell98.StylePriority.UseFont = false;
            xrTableCell98.StylePriority.UsePadding = false;
            xrTableCell98.StylePriority.UseTextAlignment = false;
            xrSummary10.IgnoreNullValues = true;
            xrSummary10.Running = SummaryRunning.Group;
            xrTableCell98.Summary = xrSummary10;
            // 
            // xrTableCell81
            // 
            xrTableCell81.Borders = BorderSide.Top;
            resources.ApplyResources(xrTableCell81, "xrTableCell81");
            xrTableCell81.Name = "xrTableCell81";
            xrTableCell81.StylePriority.UseBorders = false;
            xrTableCell81.StylePriority.UseFont = false;
            // 
            // xrLabel22
            // 
            xrLabel22.Borders = BorderSide.All;
            resources.ApplyResources(xrLabel22, "xrLabel22");
            xrLabel22.Name = "xrLabel22";
            xrLabel22.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrLabel21
            // 
            xrLabel21.Borders = BorderSide.All;
            resources.ApplyResources(xrLabel21, "xrLabel21");
            xrLabel21.Name = "xrLabel21";
            xrLabel21.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrTable5
            // 
            resources.ApplyResources(xrTable5, "xrTable5");
            xrTable5.Name = "xrTable5";
            xrTable5.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable5.Rows.AddRange(new XRTableRow[] { xrTableRow11 });
            // 
            // xrTableRow11
            // 
            xrTableRow11.Cells.AddRange(new XRTableCell[] { xrTableCell51, xrTableCell52, xrTableCell53, xrTableCell100, xrTableCell59, xrTableCell60, xrTableCell62, xrTableCell63, xrTableCell64, xrTableCell66, xrTableCell71, xrTableCell69, xrTableCell67, xrTableCell68 });
            resources.ApplyResources(xrTableRow11, "xrTableRow11");
            xrTableRow11.Name = "xrTableRow11";
            xrTableRow11.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrTableCell51
            // 
            xrTableCell51.Borders = BorderSide.Left | BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell51, "xrTableCell51");
            xrTableCell51.Name = "xrTableCell51";
            xrTableCell51.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell51.StylePriority.UseBorders = false;
            xrTableCell51.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell52
            // 
            xrTableCell52.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell52, "xrTableCell52");
            xrTableCell52.Name = "xrTableCell52";
            xrTableCell52.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell52.StylePriority.UseBorders = false;
            xrTableCell52.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell53
            // 
            xrTableCell53.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell53, "xrTableCell53");
            xrTableCell53.Name = "xrTableCell53";
            xrTableCell53.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell53.StylePriority.UseBorders = false;
            xrTableCell53.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell100
            // 
            xrTableCell100.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell100, "xrTableCell100");
            xrTableCell100.Name = "xrTableCell100";
            xrTableCell100.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell100.StylePriority.UseBorders = false;
            xrTableCell100.StylePriority.UseFont = false;
            xrTableCell100.StylePriority.UsePadding = false;
            xrTableCell100.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell59
            // 
            xrTableCell59.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell59, "xrTableCell59");
            xrTableCell59.Multiline = true;
            xrTableCell59.Name = "xrTableCell59";
            xrTableCell59.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell59.StylePriority.UseBorders = false;
            xrTableCell59.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell62
            // 
            xrTableCell62.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell62, "xrTableCell62");
            xrTableCell62.Name = "xrTableCell62";
            xrTableCell62.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell62.StylePriority.UseBorders = false;
            xrTableCell62.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell63
            // 
            xrTableCell63.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell63, "xrTableCell63");
            xrTableCell63.Name = "xrTableCell63";
            xrTableCell63.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell63.StylePriority.UseBorders = false;
            xrTableCell63.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell64
            // 
            xrTableCell64.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell64, "xrTableCell64");
            xrTableCell64.Name = "xrTableCell64";
            xrTableCell64.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell64.StylePriority.UseBorders = false;
            xrTableCell64.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell66
            // 
            xrTableCell66.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell66, "xrTableCell66");
            xrTableCell66.Name = "xrTableCell66";
            xrTableCell66.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell66.StylePriority.UseBorders = false;
            xrTableCell66.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell71
            // 
            xrTableCell71.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell71, "xrTableCell71");
            xrTableCell71.Name = "xrTableCell71";
            xrTableCell71.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell71.StylePriority.UseBorders = false;
            xrTableCell71.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell69
            // 
            xrTableCell69.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell69, "xrTableCell69");
            xrTableCell69.Name = "xrTableCell69";
            xrTableCell69.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell69.StylePriority.UseBorders = false;
            xrTableCell69.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell67
            // 
            xrTableCell67.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell67, "xrTableCell67");
            xrTableCell67.Name = "xrTableCell67";
            xrTableCell67.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell67.StylePriority.UseBorders = false;
            xrTableCell67.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell68
            // 
            xrTableCell68.Borders = BorderSide.Top | BorderSide.Right;
            resources.ApplyResources(xrTableCell68, "xrTableCell68");
            xrTableCell68.Name = "xrTableCell68";
            xrTableCell68.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell68.StylePriority.UseBorders = false;
            xrTableCell68.StylePriority.UseTextAlignment = false;
            // 
            // Detail3
            // 
            Detail3.Controls.AddRange(new XRControl[] { xrLabel20 });
            resources.ApplyResources(Detail3, "Detail3");
            Detail3.Name = "Detail3";
            // 
            // xrLabel20
            // 
            xrLabel20.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "AdditionalInvclaimbasis.POSTNR") });
            resources.ApplyResources(xrLabel20, "xrLabel20");
            xrLabel20.Name = "xrLabel20";
            xrLabel20.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // GroupHeaderAdditional
            // 
            GroupHeaderAdditional.Controls.AddRange(new XRControl[] { xrTable7 });
            GroupHeaderAdditional.GroupFields.AddRange(new GroupField[] { new GroupField("POSTNR", XRColumnSortOrder.Ascending) });
            resources.ApplyResources(GroupHeaderAdditional, "GroupHeaderAdditional");
            GroupHeaderAdditional.Name = "GroupHeaderAdditional";
            // 
            // xrTable7
            // 
            resources.ApplyResources(xrTable7, "xrTable7");
            xrTable7.Name = "xrTable7";
            xrTable7.Rows.AddRange(new XRTableRow[] { xrTableRow3 });
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell57, xrTableCell58, xrTableCell61 });
            xrTableRow3.Name = "xrTableRow3";
            resources.ApplyResources(xrTableRow3, "xrTableRow3");
            // 
            // xrTableCell57
            // 
            xrTableCell57.Name = "xrTableCell57";
            xrTableCell57.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            resources.ApplyResources(xrTableCell57, "xrTableCell57");
            // 
            // xrTableCell58
            // 
            xrTableCell58.Name = "xrTableCell58";
            xrTableCell58.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            resources.ApplyResources(xrTableCell58, "xrTableCell58");
            // 
            // xrTableCell61
            // 
            xrTableCell61.Name = "xrTableCell61";
            xrTableCell61.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            resources.ApplyResources(xrTableCell61, "xrTableCell61");
            // 
            // xrCrossBandBox4
            // 
            xrCrossBandBox4.AnchorVertical = VerticalAnchorStyles.Both;
            xrCrossBandBox4.BorderWidth = 1F;
            xrCrossBandBox4.EndBand = GroupFooterGroupable;
            resources.ApplyResources(xrCrossBandBox4, "xrCrossBandBox4");
            xrCrossBandBox4.Name = "xrCrossBandBox4";
            xrCrossBandBox4.StartBand = GroupHeaderGroupable;
            // 
            // GroupFooterGroupable
            // 
            GroupFooterGroupable.Controls.AddRange(new XRControl[] { xrLabelKapittelName });
            GroupFooterGroupable.GroupUnion = GroupFooterUnion.WithLastDetail;
            resources.ApplyResources(GroupFooterGroupable, "GroupFooterGroupable");
            GroupFooterGroupable.Name = "GroupFooterGroupable";
            // 
            // xrLabelKapittelName
            // 
            resources.ApplyResources(xrLabelKapittelName, "xrLabelKapittelName");
            xrLabelKapittelName.Name = "xrLabelKapittelName";
            xrLabelKapittelName.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // xrLabel19
            // 
            xrLabel19.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "InvClaimBasis.POSTNR") });
            resources.ApplyResources(xrLabel19, "xrLabel19");
            xrLabel19.Name = "xrLabel19";
            xrLabel19.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrTable10 });
            resources.ApplyResources(Detail, "Detail");
            Detail.KeepTogether = true;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrTable10
            // 
            resources.ApplyResources(xrTable10, "xrTable10");
            xrTable10.Name = "xrTable10";
            xrTable10.Rows.AddRange(new XRTableRow[] { xrTableRow13 });
            // 
            // xrTableRow13
            // 
            xrTableRow13.Cells.AddRange(new XRTableCell[] { xrTableCell82, xrTableCell83, xrTableCell84, xrTableCell101, xrTableCell85, xrTableCell86, xrTableCell88, xrTableCell87, xrTableCell89, xrTableCell90, xrTableCell91, xrTableCell92, xrTableCell93, xrTableCell94 });
            xrTableRow13.Name = "xrTableRow13";
            resources.ApplyResources(xrTableRow13, "xrTableRow13");
            xrTableRow13.BeforePrint += new BeforePrintEventHandler(xrTableRow13_BeforePrint);
            // 
            // xrTableCell82
            // 
            xrTableCell82.Borders = BorderSide.Left | BorderSide.Right;
            xrTableCell82.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PostNr]") });
            resources.ApplyResources(xrTableCell82, "xrTableCell82");
            xrTableCell82.Name = "xrTableCell82";
            xrTableCell82.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell82.StylePriority.UseBorders = false;
            xrTableCell82.StylePriority.UseFont = false;
            xrTableCell82.StylePriority.UsePadding = false;
            // 
            // xrTableCell83
            // 
            xrTableCell83.Borders = BorderSide.Right;
            xrTableCell83.CanGrow = false;
            xrTableCell83.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[BudgetDescription]") });
            resources.ApplyResources(xrTableCell83, "xrTableCell83");
            xrTableCell83.Name = "xrTableCell83";
            xrTableCell83.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell83.StylePriority.UseBorders = false;
            xrTableCell83.StylePriority.UseFont = false;
            xrTableCell83.StylePriority.UsePadding = false;
            // 
            // xrTableCell84
            // 
            xrTableCell84.Borders = BorderSide.Right;
            xrTableCell84.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[OriginalQuantity]") });
            resources.ApplyResources(xrTableCell84, "xrTableCell84");
            xrTableCell84.Name = "xrTableCell84";
            xrTableCell84.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell84.StylePriority.UseBorders = false;
            xrTableCell84.StylePriority.UseFont = false;
            xrTableCell84.StylePriority.UsePadding = false;
            xrTableCell84.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell101
            // 
            xrTableCell101.Borders = BorderSide.Right;
            xrTableCell101.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[UnitName]") });
            resources.ApplyResources(xrTableCell101, "xrTableCell101");
            xrTableCell101.Name = "xrTableCell101";
            xrTableCell101.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell101.StylePriority.UseBorders = false;
            xrTableCell101.StylePriority.UseFont = false;
            xrTableCell101.StylePriority.UsePadding = false;
            xrTableCell101.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell85
            // 
            xrTableCell85.Borders = BorderSide.Right;
            xrTableCell85.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PreviousQuantity]") });
            resources.ApplyResources(xrTableCell85, "xrTableCell85");
            xrTableCell85.Name = "xrTableCell85";
            xrTableCell85.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell85.StylePriority.UseBorders = false;
            xrTableCell85.StylePriority.UseFont = false;
            xrTableCell85.StylePriority.UsePadding = false;
            xrTableCell85.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell86
            // 
            xrTableCell86.Borders = BorderSide.Right;
            xrTableCell86.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PeriodQuantity]") });
            resources.ApplyResources(xrTableCell86, "xrTableCell86");
            xrTableCell86.Name = "xrTableCell86";
            xrTableCell86.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell86.StylePriority.UseBorders = false;
            xrTableCell86.StylePriority.UseFont = false;
            xrTableCell86.StylePriority.UsePadding = false;
            xrTableCell86.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell88
            // 
            xrTableCell88.Borders = BorderSide.Right;
            xrTableCell88.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[TotalQuantity]") });
            resources.ApplyResources(xrTableCell88, "xrTableCell88");
            xrTableCell88.Name = "xrTableCell88";
            xrTableCell88.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell88.StylePriority.UseBorders = false;
            xrTableCell88.StylePriority.UseFont = false;
            xrTableCell88.StylePriority.UsePadding = false;
            xrTableCell88.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell87
            // 
            xrTableCell87.Borders = BorderSide.Right;
            xrTableCell87.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[OriginalUnitPrice]") });
            resources.ApplyResources(xrTableCell87, "xrTableCell87");
            xrTableCell87.Name = "xrTableCell87";
            xrTableCell87.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell87.StylePriority.UseBorders = false;
            xrTableCell87.StylePriority.UseFont = false;
            xrTableCell87.StylePriority.UsePadding = false;
            xrTableCell87.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell89
            // 
            xrTableCell89.Borders = BorderSide.Right;
            xrTableCell89.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[OriginalPostPrice]") });
            resources.ApplyResources(xrTableCell89, "xrTableCell89");
            xrTableCell89.Name = "xrTableCell89";
            xrTableCell89.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell89.StylePriority.UseBorders = false;
            xrTableCell89.StylePriority.UseFont = false;
            xrTableCell89.StylePriority.UsePadding = false;
            xrTableCell89.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell90
            // 
            xrTableCell90.Borders = BorderSide.Right;
            xrTableCell90.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PreviousPostPrice]") });
            resources.ApplyResources(xrTableCell90, "xrTableCell90");
            xrTableCell90.Name = "xrTableCell90";
            xrTableCell90.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell90.StylePriority.UseBorders = false;
            xrTableCell90.StylePriority.UseFont = false;
            xrTableCell90.StylePriority.UsePadding = false;
            xrTableCell90.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell91
            // 
            xrTableCell91.Borders = BorderSide.Right;
            xrTableCell91.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PeriodPostPrice]") });
            resources.ApplyResources(xrTableCell91, "xrTableCell91");
            xrTableCell91.Name = "xrTableCell91";
            xrTableCell91.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell91.StylePriority.UseBorders = false;
            xrTableCell91.StylePriority.UseFont = false;
            xrTableCell91.StylePriority.UsePadding = false;
            xrTableCell91.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell92
            // 
            xrTableCell92.Borders = BorderSide.Right;
            xrTableCell92.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[VatAmount]") });
            resources.ApplyResources(xrTableCell92, "xrTableCell92");
            xrTableCell92.Name = "xrTableCell92";
            xrTableCell92.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell92.StylePriority.UseBorders = false;
            xrTableCell92.StylePriority.UseFont = false;
            xrTableCell92.StylePriority.UsePadding = false;
            xrTableCell92.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell93
            // 
            xrTableCell93.Borders = BorderSide.Right;
            xrTableCell93.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[TotalPostPrice]") });
            resources.ApplyResources(xrTableCell93, "xrTableCell93");
            xrTableCell93.Name = "xrTableCell93";
            xrTableCell93.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell93.StylePriority.UseBorders = false;
            xrTableCell93.StylePriority.UseFont = false;
            xrTableCell93.StylePriority.UsePadding = false;
            xrTableCell93.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell94
            // 
            xrTableCell94.Borders = BorderSide.Right;
            xrTableCell94.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[TotalPercent]") });
            resources.ApplyResources(xrTableCell94, "xrTableCell94");
            xrTableCell94.Name = "xrTableCell94";
            xrTableCell94.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell94.StylePriority.UseBorders = false;
            xrTableCell94.StylePriority.UseFont = false;
            xrTableCell94.StylePriority.UsePadding = false;
            xrTableCell94.StylePriority.UseTextAlignment = false;
            // 
            // xrFront
            // 
            resources.ApplyResources(xrFront, "xrFront");
            xrFront.Name = "xrFront";
            // 
            // objectDataSource1
            // 
            objectDataSource1.DataSource = typeof(OutgoingInvoiceReport);
            objectDataSource1.Name = "objectDataSource1";
            // 
            // xrTable12
            // 
            resources.ApplyResources(xrTable12, "xrTable12");
            xrTable12.Name = "xrTable12";
            xrTable12.Rows.AddRange(new XRTableRow[] { xrTableRow10 });
            // 
            // xrTableRow10
            // 
            xrTableRow10.Cells.AddRange(new XRTableCell[] { xrTableCell107, xrTableCell108, xrTableCell109, xrTableCell110, xrTableCell111, xrTableCell112 });
            xrTableRow10.Name = "xrTableRow10";
            resources.ApplyResources(xrTableRow10, "xrTableRow10");
            // 
            // xrTableCell107
            // 
            xrTableCell107.Borders = BorderSide.None;
            resources.ApplyResources(xrTableCell107, "xrTableCell107");
            xrTableCell107.Name = "xrTableCell107";
            xrTableCell107.StylePriority.UseBorders = false;
            xrTableCell107.StylePriority.UseFont = false;
            xrTableCell107.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell108
            // 
            xrTableCell108.Borders = BorderSide.None;
            xrTableCell108.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([OriginalPostPrice])") });
            resources.ApplyResources(xrTableCell108, "xrTableCell108");
            xrTableCell108.Name = "xrTableCell108";
            xrTableCell108.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell108.StylePriority.UseBorders = false;
            xrTableCell108.StylePriority.UseFont = false;
            xrTableCell108.StylePriority.UsePadding = false;
            xrTableCell108.StylePriority.UseTextAlignment = false;
            xrSummary11.IgnoreNullValues = true;
            xrSummary11.Running = SummaryRunning.Report;
            xrTableCell108.Summary = xrSummary11;
            // 
            // xrTableCell109
            // 
            xrTableCell109.Borders = BorderSide.None;
            xrTableCell109.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([PreviousPostPrice])") });
            resources.ApplyResources(xrTableCell109, "xrTableCell109");
            xrTableCell109.Name = "xrTableCell109";
            xrTableCell109.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell109.StylePriority.UseBorders = false;
            xrTableCell109.StylePriority.UseFont = false;
            xrTableCell109.StylePriority.UsePadding = false;
            xrTableCell109.StylePriority.UseTextAlignment = false;
            xrSummary12.IgnoreNullValues = true;
            xrSummary12.Running = SummaryRunning.Report;
            xrTableCell109.Summary = xrSummary12;
            // 
            // xrTableCell110
            // 
            xrTableCell110.Borders = BorderSide.None;
            xrTableCell110.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([PeriodPostPrice])") });
            resources.ApplyResources(xrTableCell110, "xrTableCell110");
            xrTableCell110.Name = "xrTableCell110";
            xrTableCell110.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell110.StylePriority.UseBorders = false;
            xrTableCell110.StylePriority.UseFont = false;
            xrTableCell110.StylePriority.UsePadding = false;
            xrTableCell110.StylePriority.UseTextAlignment = false;
            xrSummary13.IgnoreNullValues = true;
            xrSummary13.Running = SummaryRunning.Report;
            xrTableCell110.Summary = xrSummary13;
            // 
            // xrTableCell111
            // 
            xrTableCell111.Borders = BorderSide.None;
            xrTableCell111.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([VatAmount])") });
            resources.ApplyResources(xrTableCell111, "xrTableCell111");
            xrTableCell111.Name = "xrTableCell111";
            xrTableCell111.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell111.StylePriority.UseBorders = false;
            xrTableCell111.StylePriority.UseFont = false;
            xrTableCell111.StylePriority.UsePadding = false;
            xrTableCell111.StylePriority.UseTextAlignment = false;
            xrSummary14.IgnoreNullValues = true;
            xrSummary14.Running = SummaryRunning.Report;
            xrTableCell111.Summary = xrSummary14;
            // 
            // xrTableCell112
            // 
            xrTableCell112.Borders = BorderSide.None;
            xrTableCell112.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([TotalPostPrice])") });
            resources.ApplyResources(xrTableCell112, "xrTableCell112");
            xrTableCell112.Name = "xrTableCell112";
            xrTableCell112.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell112.StylePriority.UseBorders = false;
            xrTableCell112.StylePriority.UseFont = false;
            xrTableCell112.StylePriority.UsePadding = false;
            xrTableCell112.StylePriority.UseTextAlignment = false;
            xrSummary15.IgnoreNullValues = true;
            xrSummary15.Running = SummaryRunning.Report;
            xrTableCell112.Summary = xrSummary15;
            // 
            // TopMargin
            // 
            TopMargin.Controls.AddRange(new XRControl[] { xrHeader });
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(TopMargin, "TopMargin");
            // 
            // xrHeader
            // 
            resources.ApplyResources(xrHeader, "xrHeader");
            xrHeader.Name = "xrHeader";
            // 
            // PageHeader
            // 
            resources.ApplyResources(PageHeader, "PageHeader");
            PageHeader.Name = "PageHeader";
            // 
            // BottomMargin
            // 
            BottomMargin.Controls.AddRange(new XRControl[] { xrFooter, xrTable11 });
            resources.ApplyResources(BottomMargin, "BottomMargin");
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrFooter
            // 
            resources.ApplyResources(xrFooter, "xrFooter");
            xrFooter.Name = "xrFooter";
            // 
            // DetailReportGroupable
            // 
            DetailReportGroupable.Bands.AddRange(new Band[] { Detail2, GroupHeaderGroupable, GroupFooterGroupable });
            DetailReportGroupable.DataMember = "InvClaimBasis";
            DetailReportGroupable.Name = "DetailReportGroupable";
            // 
            // Detail2
            // 
            Detail2.Controls.AddRange(new XRControl[] { xrLabel19 });
            resources.ApplyResources(Detail2, "Detail2");
            Detail2.Name = "Detail2";
            // 
            // xrLabelAdditionalKapittel
            // 
            resources.ApplyResources(xrLabelAdditionalKapittel, "xrLabelAdditionalKapittel");
            xrLabelAdditionalKapittel.Name = "xrLabelAdditionalKapittel";
            xrLabelAdditionalKapittel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // xrLabel16
            // 
            xrLabel16.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "InvClaimBasis.ORIGINALTOTALWOTAXES", "{0:n2}") });
            resources.ApplyResources(xrLabel16, "xrLabel16");
            xrLabel16.Name = "xrLabel16";
            xrLabel16.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // GroupFooterAdditional
            // 
            GroupFooterAdditional.Controls.AddRange(new XRControl[] { xrLabelAdditionalKapittel });
            resources.ApplyResources(GroupFooterAdditional, "GroupFooterAdditional");
            GroupFooterAdditional.Name = "GroupFooterAdditional";
            // 
            // DetailReportAdditional
            // 
            DetailReportAdditional.Bands.AddRange(new Band[] { Detail3, GroupHeaderAdditional, GroupFooterAdditional });
            DetailReportAdditional.DataMember = "AdditionalInvclaimbasis";
            DetailReportAdditional.Name = "DetailReportAdditional";
            // 
            // xrLabel18
            // 
            xrLabel18.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "InvClaimBasis.OVERALLTOTALWOTAX", "{0:n2}") });
            resources.ApplyResources(xrLabel18, "xrLabel18");
            xrLabel18.Name = "xrLabel18";
            xrLabel18.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // xrLabel13
            // 
            xrLabel13.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "InvClaimBasis.OVERALLTOTALWOTAX") });
            resources.ApplyResources(xrLabel13, "xrLabel13");
            xrLabel13.Name = "xrLabel13";
            xrLabel13.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            resources.ApplyResources(xrSummary16, "xrSummary16");
            xrSummary16.IgnoreNullValues = true;
            xrSummary16.Running = SummaryRunning.Page;
            xrLabel13.Summary = xrSummary16;
            // 
            // xrLabel17
            // 
            xrLabel17.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "InvClaimBasis.PERIODTOTALWOTAX", "{0:n2}") });
            resources.ApplyResources(xrLabel17, "xrLabel17");
            xrLabel17.Name = "xrLabel17";
            xrLabel17.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // xrCrossBandBox5
            // 
            xrCrossBandBox5.AnchorVertical = VerticalAnchorStyles.Both;
            xrCrossBandBox5.BorderWidth = 1F;
            xrCrossBandBox5.EndBand = GroupFooterAdditional;
            resources.ApplyResources(xrCrossBandBox5, "xrCrossBandBox5");
            xrCrossBandBox5.Name = "xrCrossBandBox5";
            xrCrossBandBox5.StartBand = GroupHeaderAdditional;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { xrFront });
            ReportHeader.Name = "ReportHeader";
            ReportHeader.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
            // 
            // GroupHeader2
            // 
            GroupHeader2.Controls.AddRange(new XRControl[] { xrLabel22, xrLabel21, xrTable5 });
            GroupHeader2.GroupFields.AddRange(new GroupField[] { new GroupField("Budget.LevelChapterNr", XRColumnSortOrder.Ascending) });
            GroupHeader2.GroupUnion = GroupUnion.WholePage;
            resources.ApplyResources(GroupHeader2, "GroupHeader2");
            GroupHeader2.KeepTogether = true;
            GroupHeader2.Name = "GroupHeader2";
            GroupHeader2.RepeatEveryPage = true;
            // 
            // GroupFooter2
            // 
            GroupFooter2.Controls.AddRange(new XRControl[] { xrTable9 });
            GroupFooter2.GroupUnion = GroupFooterUnion.WithLastDetail;
            resources.ApplyResources(GroupFooter2, "GroupFooter2");
            GroupFooter2.KeepTogether = true;
            GroupFooter2.Name = "GroupFooter2";
            // 
            // ReportFooter1
            // 
            ReportFooter1.Controls.AddRange(new XRControl[] { xrTable12 });
            resources.ApplyResources(ReportFooter1, "ReportFooter1");
            ReportFooter1.Name = "ReportFooter1";
            // 
            // XtraReportAvdragsnotaLiggende
            // 
            Bands.AddRange(new Band[] { Detail, BottomMargin, TopMargin, ReportHeader, GroupHeader2, GroupFooter2, ReportFooter1 });
            ComponentStorage.AddRange(new IComponent[] { objectDataSource1 });
            DataMember = "Items";
            DataSource = objectDataSource1;
            resources.ApplyResources(this, "$this");
            Version = "23.1";
            ((ISupportInitialize)xrTable6).EndInit();
            ((ISupportInitialize)xrTable11).EndInit();
            ((ISupportInitialize)xrTable9).EndInit();
            ((ISupportInitialize)xrTable5).EndInit();
            ((ISupportInitialize)xrTable7).EndInit();
            ((ISupportInitialize)xrTable10).EndInit();
            ((ISupportInitialize)objectDataSource1).EndInit();
            ((ISupportInitialize)xrTable12).EndInit();
            ((ISupportInitialize)this).EndInit();
        }

        #endregion
    }
}
