/*
 * Prints a list of budget posts as a DevExpress report. Each detail row embeds one shared XrPost
 * subreport, which is reloaded with the current Budget just before it prints. The header cell
 * widths are handed to XrPost as its column layout, so header and body stay aligned. Construct the
 * report first, then assign Budgets: the setter builds the subreport and binds the data. Footer
 * totals come from summary handlers that skip optional budgets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Budget = Misazo.MeldeVan.Application.Reports.Models.Budget;
namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports
{
    [Localization("fbdc89cb-6db3-4666-8803-e26812f6f8f9")]
    public class Posts : XtraReport
    {
        /// <summary>
        /// Created by the Budgets setter and reused for every detail row.
        /// </summary>
        private XrPost _post;
        private readonly bool _withPrices;
        /// <summary>
        /// Passed to XrPost as ReportLayout.EmptyLine.
        /// </summary>
        private readonly bool _addSpace;

        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ObjectDataSource bindSrcBudget;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell cellPostnr;
        private XRTableCell cellUnit;
        private XRTableCell cellUnitPrice;
        private XRTableCell cellDescr;
        private XRTableCell cellQuantity;
        private XRTableCell cellPostPrice;
        private XRPanel xrPanel1;
        private XRTable xrTable3;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell32;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell33;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell37;
        private XRLine xrLine1;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell39;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrLabel1;
        private ReportFooterBand ReportFooter;
        private XRSubreport subPost;

        public Posts(bool withPrices, bool addSpace)
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the summary cells it subscribes to are
            // created there.
            InitSummary();

            _withPrices = withPrices;
            _addSpace = addSpace;

            // Without prices, the footer totals table and the two price header cells go away.
            // Index 5 is removed before index 4, so index 4 still points to cellUnitPrice. The
            // description cell then takes the freed space.
            if (!withPrices)
            {
                ReportFooter.Controls.Remove(xrTable3);
                xrTable1.BeginInit();
                xrTable1.Rows[0].Cells.RemoveAt(5);
                xrTable1.Rows[0].Cells.RemoveAt(4);
                XRTableCell cell = xrTable1.Rows[0].Cells[1];
                cell.WidthF = cell.WidthF + 160;
                xrTable1.EndInit();
            }
        }

        /// <summary>
        /// Read this only after a list has been assigned: until then DataSource holds
        /// typeof(Budget), and the cast fails.
        /// </summary>
        public List<Budget> Budgets
        {
            get { return (List<Budget>) bindSrcBudget.DataSource; }
            set
            {
                var needNotes = new ReportLayout
                {
                    EmptyLine = _addSpace,
                    ExternalNotes = true,
                    Totals = true,
                    Mva = true,
                };

                _post = new XrPost(needNotes, false, subPost.WidthF);
                // Sized from the actual post numbers before Columns reads the width, so the header
                // and the subreport get the same value.
                cellPostnr.WidthF = _post.GetPostNrOptimalWidth(value.Select(p => p.PostNr).ToArray());
                // Names and widths follow the header cells in order. Price columns appear only
                // when the constructor kept the price cells.
                _post.Columns(p =>
                {
                    p.Add("PostNr", cellPostnr.WidthF);
                    p.Add("DescriptionRtf", cellDescr.WidthF);
                    p.Add("UnitName", cellUnit.WidthF);
                    p.Add("Quantity", cellQuantity.WidthF);
                    if (_withPrices)
                    {
                        p.Add("UnitPrice", cellUnitPrice.WidthF);
                        p.Add("PostPrice", cellPostPrice.WidthF);
                    }
                });

                // The subreport source is set before the data is bound, so no row prints without
                // _post ready.
                subPost.ReportSource = _post;
                bindSrcBudget.DataSource = value;
            }
        }

        /// <summary>
        /// Runs once per detail row. It feeds the row's Budget and its index into the shared _post,
        /// so each embedded subreport shows only that row.
        /// </summary>
        private void subPost_BeforePrint(object sender, CancelEventArgs e)
        {
            _post.Load(GetCurrentRow() as Budget, CurrentRowIndex);
        }

        /// <summary>
        /// These handlers replace the result of the cells' sumSum expressions.
        /// </summary>
        private void InitSummary()
        {
            xrTableCell32.SummaryGetResult += totalPostPrice_SummaryGetResult;
            xrTableCell33.SummaryGetResult += totalVatAmount_SummaryGetResult;
            xrTableCell37.SummaryGetResult += totalVatIncluded_SummaryGetResult;
        }

        /// <summary>
        /// Sums every non-optional budget in the list, not the running rows. For example, required
        /// 125 plus optional 40 gives 125. Handled = true keeps the built-in sum from overriding
        /// it.
        /// </summary>
        private void totalVatIncluded_SummaryGetResult(object sender, SummaryGetResultEventArgs e)
        {
            e.Result = Budgets.Where(p => !p.IsOptional).Sum(p => p.VatIncluded);
            e.Handled = true;
        }

        private void totalVatAmount_SummaryGetResult(object sender, SummaryGetResultEventArgs e)
        {
            e.Result = Budgets.Where(p => !p.IsOptional).Sum(p => p.VatAmount);
            e.Handled = true;
        }

        private void totalPostPrice_SummaryGetResult(object sender, SummaryGetResultEventArgs e)
        {
            e.Result = Budgets.Where(p => !p.IsOptional).Sum(p => p.PostPrice);
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cell settings win because each StylePriority flag is off. Only the first cell gets a
        /// left border; the rest use Top, Right and Bottom, so neighbouring cells don't draw a
        /// double line.
        /// </summary>
        private static void SetupHeaderCell(ComponentResourceManager resources, XRTableCell cell, string name, BorderSide borders)
        {
            resources.ApplyResources(cell, name);
            cell.Borders = borders;
            cell.Name = name;
            cell.Padding = new PaddingInfo(4, 2, 0, 0, 100F);
            cell.StylePriority.UseBackColor = false;
            cell.StylePriority.UseBorders = false;
            cell.StylePriority.UseFont = false;
            cell.StylePriority.UseForeColor = false;
            cell.StylePriority.UsePadding = false;
            cell.StylePriority.UseTextAlignment = false;
        }

        /// <summary>
        /// The group header and footer repeat on every page. The report footer breaks to a new page
        /// except on its first entry. DataSource starts as typeof(Budget) until Budgets is
        /// assigned.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(Posts));
            XRSummary xrSummary1 = new XRSummary();
            XRSummary xrSummary2 = new XRSummary();
            XRSummary xrSummary3 = new XRSummary();
            Detail = new DetailBand();
            subPost = new XRSubreport();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            bindSrcBudget = new ObjectDataSource(components);
            GroupHeader1 = new GroupHeaderBand();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            cellPostnr = new XRTableCell();
            cellDescr = new XRTableCell();
            cellUnit = new XRTableCell();
            cellQuantity = new XRTableCell();
            cellUnitPrice = new XRTableCell();
            cellPostPrice = new XRTableCell();
            GroupFooter1 = new GroupFooterBand();
            xrPanel1 = new XRPanel();
            xrTable3 = new XRTable();
            xrTableRow6 = new XRTableRow();
            xrTableCell20 = new XRTableCell();
            xrTableCell32 = new XRTableCell();
            xrTableRow7 = new XRTableRow();
            xrTableCell31 = new XRTableCell();
            xrTableCell33 = new XRTableCell();
            xrTableRow8 = new XRTableRow();
            xrTableCell34 = new XRTableCell();
            xrTableCell35 = new XRTableCell();
            xrLine1 = new XRLine();
            xrTableRow9 = new XRTableRow();
            xrTableCell36 = new XRTableCell();
            xrTableCell37 = new XRTableCell();
            xrTableRow10 = new XRTableRow();
            xrTableCell38 = new XRTableCell();
            xrTableCell39 = new XRTableCell();
            xrLine2 = new XRLine();
            xrLine3 = new XRLine();
            ReportHeader = new ReportHeaderBand();
            xrLabel1 = new XRLabel();
            ReportFooter = new ReportFooterBand();
            ((ISupportInitialize) bindSrcBudget).BeginInit();
            ((ISupportInitialize) xrTable1).BeginInit();
            ((ISupportInitialize) xrTable3).BeginInit();
            ((ISupportInitialize) this).BeginInit();

            // Detail
            Detail.Controls.AddRange(new XRControl[] { subPost });
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);

            // subPost
            subPost.CanShrink = true;
            resources.ApplyResources(subPost, "subPost");
            subPost.Name = "subPost";
            subPost.BeforePrint += subPost_BeforePrint;

            // TopMargin
            resources.ApplyResources(TopMargin, "TopMargin");
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);

            // BottomMargin
            resources.ApplyResources(BottomMargin, "BottomMargin");
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);

            // bindSrcBudget
            bindSrcBudget.DataSource = typeof(Budget);
            bindSrcBudget.Name = "bindSrcBudget";

            // GroupHeader1
            GroupHeader1.Controls.AddRange(new XRControl[] { xrTable1 });
            resources.ApplyResources(GroupHeader1, "GroupHeader1");
            GroupHeader1.KeepTogether = true;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.RepeatEveryPage = true;

            // xrTable1
            resources.ApplyResources(xrTable1, "xrTable1");
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });

            // xrTableRow1
            xrTableRow1.Cells.AddRange(new XRTableCell[] { cellPostnr, cellDescr, cellUnit, cellQuantity, cellUnitPrice, cellPostPrice });
            xrTableRow1.Name = "xrTableRow1";
            resources.ApplyResources(xrTableRow1, "xrTableRow1");

            SetupHeaderCell(resources, cellPostnr, "cellPostnr", BorderSide.All);
            SetupHeaderCell(resources, cellDescr, "cellDescr", BorderSide.Top | BorderSide.Right | BorderSide.Bottom);
            SetupHeaderCell(resources, cellUnit, "cellUnit", BorderSide.Top | BorderSide.Right | BorderSide.Bottom);
            SetupHeaderCell(resources, cellQuantity, "cellQuantity", BorderSide.Top | BorderSide.Right | BorderSide.Bottom);
            SetupHeaderCell(resources, cellUnitPrice, "cellUnitPrice", BorderSide.Top | BorderSide.Right | BorderSide.Bottom);
            SetupHeaderCell(resources, cellPostPrice, "cellPostPrice", BorderSide.Top | BorderSide.Right | BorderSide.Bottom);

            // GroupFooter1
            GroupFooter1.Controls.AddRange(new XRControl[] { xrPanel1 });
            resources.ApplyResources(GroupFooter1, "GroupFooter1");
            GroupFooter1.KeepTogether = true;
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.RepeatEveryPage = true;

            // xrPanel1
            xrPanel1.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            resources.ApplyResources(xrPanel1, "xrPanel1");
            xrPanel1.Name = "xrPanel1";
            xrPanel1.StylePriority.UseBorders = false;

            // xrTable3
            resources.ApplyResources(xrTable3, "xrTable3");
            xrTable3.Name = "xrTable3";
            xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow6, xrTableRow7, xrTableRow8, xrTableRow9, xrTableRow10 });

            // xrTableRow6
            xrTableRow6.Cells.AddRange(new XRTableCell[] { xrTableCell20, xrTableCell32 });
            xrTableRow6.Name = "xrTableRow6";
            resources.ApplyResources(xrTableRow6, "xrTableRow6");

            // xrTableCell20
            resources.ApplyResources(xrTableCell20, "xrTableCell20");
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.StylePriority.UseFont = false;
            xrTableCell20.StylePriority.UseTextAlignment = false;

            // xrTableCell32
            xrTableCell32.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([PostPrice])") });
            resources.ApplyResources(xrTableCell32, "xrTableCell32");
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.StylePriority.UseFont = false;
            xrTableCell32.StylePriority.UseTextAlignment = false;
            xrSummary1.IgnoreNullValues = true;
            xrSummary1.Running = SummaryRunning.Report;
            xrTableCell32.Summary = xrSummary1;

            // xrTableRow7
            xrTableRow7.Cells.AddRange(new XRTableCell[] { xrTableCell31, xrTableCell33 });
            xrTableRow7.Name = "xrTableRow7";
            resources.ApplyResources(xrTableRow7, "xrTableRow7");

            // xrTableCell31
            resources.ApplyResources(xrTableCell31, "xrTableCell31");
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.StylePriority.UseFont = false;
            xrTableCell31.StylePriority.UseTextAlignment = false;

            // xrTableCell33
            xrTableCell33.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([VatAmount])") });
            resources.ApplyResources(xrTableCell33, "xrTableCell33");
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.StylePriority.UseFont = false;
            xrTableCell33.StylePriority.UseTextAlignment = false;
            xrSummary2.IgnoreNullValues = true;
            xrSummary2.Running = SummaryRunning.Report;
            xrTableCell33.Summary = xrSummary2;

            // xrTableRow8
            xrTableRow8.Cells.AddRange(new XRTableCell[] { xrTableCell34, xrTableCell35 });
            xrTableRow8.Name = "xrTableRow8";
            resources.ApplyResources(xrTableRow8, "xrTableRow8");

            // xrTableCell34
            resources.ApplyResources(xrTableCell34, "xrTableCell34");
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.StylePriority.UseFont = false;

            // xrTableCell35
            xrTableCell35.Controls.AddRange(new XRControl[] { xrLine1 });
            resources.ApplyResources(xrTableCell35, "xrTableCell35");
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.StylePriority.UseFont = false;

            // xrLine1
            resources.ApplyResources(xrLine1, "xrLine1");
            xrLine1.Name = "xrLine1";

            // xrTableRow9
            xrTableRow9.Cells.AddRange(new XRTableCell[] { xrTableCell36, xrTableCell37 });
            xrTableRow9.Name = "xrTableRow9";
            resources.ApplyResources(xrTableRow9, "xrTableRow9");

            // xrTableCell36
            resources.ApplyResources(xrTableCell36, "xrTableCell36");
            xrTableCell36.Name = "xrTableCell36";
            xrTableCell36.StylePriority.UseFont = false;
            xrTableCell36.StylePriority.UseTextAlignment = false;

            // xrTableCell37
            xrTableCell37.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "sumSum([VatIncluded])") });
            resources.ApplyResources(xrTableCell37, "xrTableCell37");
            xrTableCell37.Name = "xrTableCell37";
            xrTableCell37.StylePriority.UseFont = false;
            xrTableCell37.StylePriority.UseTextAlignment = false;
            xrSummary3.IgnoreNullValues = true;
            xrSummary3.Running = SummaryRunning.Report;
            xrTableCell37.Summary = xrSummary3;

            // xrTableRow10
            xrTableRow10.Cells.AddRange(new XRTableCell[] { xrTableCell38, xrTableCell39 });
            xrTableRow10.Name = "xrTableRow10";
            resources.ApplyResources(xrTableRow10, "xrTableRow10");

            // xrTableCell38
            resources.ApplyResources(xrTableCell38, "xrTableCell38");
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.StylePriority.UseFont = false;

            // xrTableCell39
            xrTableCell39.Controls.AddRange(new XRControl[] { xrLine2, xrLine3 });
            resources.ApplyResources(xrTableCell39, "xrTableCell39");
            xrTableCell39.Name = "xrTableCell39";
            xrTableCell39.StylePriority.UseFont = false;

            // xrLine2
            resources.ApplyResources(xrLine2, "xrLine2");
            xrLine2.Name = "xrLine2";

            // xrLine3
            resources.ApplyResources(xrLine3, "xrLine3");
            xrLine3.Name = "xrLine3";

            // ReportHeader
            ReportHeader.Controls.AddRange(new XRControl[] { xrLabel1 });
            resources.ApplyResources(ReportHeader, "ReportHeader");
            ReportHeader.Name = "ReportHeader";

            // xrLabel1
            resources.ApplyResources(xrLabel1, "xrLabel1");
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.StylePriority.UseFont = false;

            // ReportFooter
            ReportFooter.Controls.AddRange(new XRControl[] { xrTable3 });
            resources.ApplyResources(ReportFooter, "ReportFooter");
            ReportFooter.Name = "ReportFooter";
            ReportFooter.PageBreak = PageBreak.BeforeBandExceptFirstEntry;

            // Posts
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, GroupHeader1, GroupFooter1, ReportHeader, ReportFooter });
            DataSource = bindSrcBudget;
            resources.ApplyResources(this, "$this");
            Version = "23.1";
            ((ISupportInitialize) bindSrcBudget).EndInit();
            ((ISupportInitialize) xrTable1).EndInit();
            ((ISupportInitialize) xrTable3).EndInit();
            ((ISupportInitialize) this).EndInit();
        }
    }
}
