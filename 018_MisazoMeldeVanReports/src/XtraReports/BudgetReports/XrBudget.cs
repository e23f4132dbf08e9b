/*
 * Builds a DevExpress budget report from a BudgetReport model by placing subreports in the
 * report's bands. The constructor sizes those subreports for landscape, assigns each subreport its
 * source, and removes any band whose content the model does not ask for. The removed bands differ
 * with the model's footer, chapter summary, small project and layout type. While printing, a label
 * in the bottom margin takes its text from the page-total method of whichever subreport sits in
 * xrPosts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports
{
    /// <summary>
    /// Summary description for XrBudget.
    /// </summary>
    [Localization("736c494a-e3f5-4a13-acc6-4e00b1290053")]
    public class XrBudget : XtraReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Has a height of zero, so all visible content comes from the header, footer and group
        /// bands.
        /// </summary>
        private DetailBand Detail;

        public XrBudget(BudgetReport model, IRichTextControllerFactory richTextFactory)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Landscape is set before PageWidth is read, so the width is worked out for the new
            // orientation.
            if (model.Landscape)
            {
                Landscape = true;

                // In portrait this is 827 - 60 - 42 = 725, which is the width the designer gives
                // each subreport.
                var width = PageWidth - Margins.Left - Margins.Right;
                xrHeader.WidthF = width;
                xrFooter.WidthF = width;
                xrBudgetHeader.WidthF = width;
                xrBudgetFooter.WidthF = width;
                xrChapterSummary.WidthF = width;
                xrPosts.WidthF = width;

                // Keeps the label against the right edge. In portrait, 725 - 267 = 458 matches its
                // designer position.
                xrLabel11.LocationF = new PointF(width - xrLabel11.WidthF, xrLabel11.LocationF.Y);
            }

            this.xrHeader.ReportSource = new XrHeader
            {
                Company = model.Company,
                Project = model.Project,
                Container = xrHeader,
                HideOnFirstPage = true,
                CountFromSecondPage = true
            };

            // Exactly one of SpecialFirstPage and SpecialFirstPage2 is true, and which one depends
            // on model.Special.
            this.xrFooter.ReportSource = new XrFooter
            {
                Company = model.Company,
                SpecialFirstPage = !model.Special,
                SpecialFirstPage2 = model.Special,
                HidePageNumber = true,
                PrintDate = model.PrintDate,
                Container = xrFooter
            };

            // Without the footer the band is removed so no empty footer space is printed.
            if (XrBudgetFooter.IsPrinted(model))
            {
                this.xrBudgetFooter.ReportSource = new XrBudgetFooter(model);
            }
            else
            {
                Bands.Remove(ReportFooter);
            }

            if (model.ChapterSummary)
            {
                this.xrChapterSummary.ReportSource = new XrChapterSummary(model);
            }
            else
            {
                Bands.Remove(GroupHeader1);
            }

            // A small project prints with no page header, no page footer, no page-total label, no
            // budget header and zero margins. Any landscape widths set above were already worked
            // out from the margins in place before this.
            if (model.SmallProject != null)
            {
                TopMargin.Controls.Remove(xrHeader);
                BottomMargin.Controls.Remove(xrFooter);
                BottomMargin.Controls.Remove(xrLabel11);
                Bands.Remove(ReportHeader);
                this.Margins = new DevExpress.Drawing.DXMargins(0, 0, 0, 0);
            }
            else
            {
                this.xrBudgetHeader.ReportSource = new XrBudgetHeader(model, xrBudgetHeader.WidthF);
            }

            // Layout type 1 has no posts section. That makes case 1 unreachable inside the switch.
            if (model.Layout.Type != 1)
            {
                switch (model.Layout.Type)
                {
                    case 3:
                        this.xrPosts.ReportSource = new XrNotes(model, richTextFactory);
                        break;

                    case 2:
                        this.xrPosts.ReportSource = new XrCalculation2(model);
                        break;

                    case 5:
                        this.xrPosts.ReportSource = new XrCalculation(model);
                        break;

                    case 4:
                        this.xrPosts.ReportSource = new XrVatCalculation(model);
                        break;

                    // Any type other than 2, 3, 4 or 5 falls back to the plain posts subreport.
                    default:
                        this.xrPosts.ReportSource = new XrPosts(model, richTextFactory);
                        break;
                }
            }
            else
            {
                Bands.Remove(GroupFooter1);
            }
        }

        private void xrLabel11_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            // The text below is still set on a cancelled page.
            e.Cancel = e.PageIndex == 0; // Page 1 is empty
            var label = (XRLabel)sender;

            // XrNotes and XrCalculation2 have no page total here, so for them the label keeps its
            // current text.
            var text = xrPosts.ReportSource switch
            {
                XrPosts posts => posts.GetPricePageTotal(e.PageIndex),
                XrCalculation calculation => calculation.GetPricePageTotal(e.PageIndex),
                XrVatCalculation vatCalculation => vatCalculation.GetPricePageTotal(e.PageIndex),
                _ => label.Text
            };

            label.Text = text;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            xrFooter = new DevExpress.XtraReports.UI.XRSubreport();
            xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            xrChapterSummary = new DevExpress.XtraReports.UI.XRSubreport();
            xrBudgetHeader = new DevExpress.XtraReports.UI.XRSubreport();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            xrHeader = new DevExpress.XtraReports.UI.XRSubreport();
            ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            xrBudgetFooter = new DevExpress.XtraReports.UI.XRSubreport();
            xrPosts = new DevExpress.XtraReports.UI.XRSubreport();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.HeightF = 0F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // BottomMargin
            // 
            BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrFooter, xrLabel11 });
            BottomMargin.HeightF = 90F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrFooter
            // 
            xrFooter.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrFooter.Name = "xrFooter";
            xrFooter.SizeF = new System.Drawing.SizeF(725F, 90F);
            // 
            // xrLabel11
            // 
            xrLabel11.Font = new DevExpress.Drawing.DXFont("Arial", 8.25F);
            xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(458F, 9.999974F);
            xrLabel11.Name = "xrLabel11";
            xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel11.SizeF = new System.Drawing.SizeF(267F, 20F);
            xrLabel11.StylePriority.UseFont = false;
            xrLabel11.StylePriority.UseTextAlignment = false;
            xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel11.PrintOnPage += xrLabel11_PrintOnPage;
            // 
            // xrChapterSummary
            // 
            xrChapterSummary.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrChapterSummary.Name = "xrChapterSummary";
            xrChapterSummary.SizeF = new System.Drawing.SizeF(725F, 50F);
            // 
            // xrBudgetHeader
            // 
            xrBudgetHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrBudgetHeader.Name = "xrBudgetHeader";
            xrBudgetHeader.SizeF = new System.Drawing.SizeF(725F, 50F);
            // 
            // TopMargin
            // 
            TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrHeader });
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrHeader
            // 
            xrHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrHeader.Name = "xrHeader";
            xrHeader.SizeF = new System.Drawing.SizeF(725F, 100F);
            // 
            // ReportFooter
            // 
            ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrBudgetFooter });
            ReportFooter.Name = "ReportFooter";
            // 
            // xrBudgetFooter
            // 
            xrBudgetFooter.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrBudgetFooter.Name = "xrBudgetFooter";
            xrBudgetFooter.SizeF = new System.Drawing.SizeF(725F, 100F);
            // 
            // xrPosts
            // 
            xrPosts.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPosts.Name = "xrPosts";
            xrPosts.SizeF = new System.Drawing.SizeF(725F, 50F);
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrBudgetHeader });
            ReportHeader.HeightF = 50F;
            ReportHeader.Name = "ReportHeader";
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrChapterSummary });
            GroupHeader1.HeightF = 50F;
            GroupHeader1.Name = "GroupHeader1";
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPosts });
            GroupFooter1.HeightF = 50F;
            GroupFooter1.Name = "GroupFooter1";
            // 
            // XrBudget
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, BottomMargin, TopMargin, ReportFooter, ReportHeader, GroupHeader1, GroupFooter1 });
            Margins = new DevExpress.Drawing.DXMargins(60F, 42F, 100F, 90F);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "22.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion Component Designer generated code

        private BottomMarginBand BottomMargin;

        private TopMarginBand TopMargin;

        private XRLabel xrLabel11;

        private ReportFooterBand ReportFooter;

        private XRSubreport xrHeader;

        private XRSubreport xrFooter;

        private XRSubreport xrBudgetFooter;

        private XRSubreport xrBudgetHeader;

        private XRSubreport xrChapterSummary;

        /// <summary>
        /// The page-total handler reads this subreport's source type to pick its text.
        /// </summary>
        private XRSubreport xrPosts;

        private ReportHeaderBand ReportHeader;

        private GroupHeaderBand GroupHeader1;

        /// <summary>
        /// Removed for layout type 1. In that case xrPosts gets no source, and the label keeps its
        /// own text.
        /// </summary>
        private GroupFooterBand GroupFooter1;
    }
}
