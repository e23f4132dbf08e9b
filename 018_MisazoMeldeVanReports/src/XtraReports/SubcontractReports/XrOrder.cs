/*
 * Builds a printable order over a TenderReport model with three parts: a header with customer,
 * project and tender details, one table row per item, and a footer total. The constructor must
 * call InitializeComponent first, because every later step changes the controls it creates. It
 * then attaches the header and footer subreports and sizes the position-number column to fit the
 * longest number. Next it rewrites each item's description RTF and computes the total. It hooks
 * the BeforePrint handlers and assigns the model to the data source only at the end, so rendering
 * sees the rewritten items. During rendering, the handlers read the current item row and mark
 * alternative and optional items.
 */
using DevExpress.XtraReports.UI;
using System;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.SubcontractReports {
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Application.Reports.Models;
    using DevExpress.DataAccess.ObjectBinding;
    using Domain.Custom;
    using Json;
    using Services;
    using Text;
    using Misazo.MeldeVan.Xml.Description;
    using XtraReportsSub;

    [Localization("432ca7b3-8dc2-4b67-aac1-6b7c084498b2")]
    public class XrOrder : XtraReport {
        private IContainer components;
        private DetailBand Detail;
        private PageFooterBand PageFooter;
        private ReportHeaderBand ReportHeader;
        private TopMarginBand TopMargin;
        private GroupHeaderBand GroupHeader1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        /// <summary>
        /// Detail cell holding the position number; its width is kept equal to colPostNr's by
        /// SetPostNrWith.
        /// </summary>
        private XRTableCell cellPostNr;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell cellPostCost;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        /// <summary>
        /// Column heading above cellPostNr; it is resized by the same amount so heading and rows
        /// stay aligned.
        /// </summary>
        private XRTableCell colPostNr;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRPictureBox xrPictureBox2;
        private XRLabel xrLabel13;
        private XRLabel xrLabel12;
        private GroupFooterBand GroupFooter2;
        private XRLabel xrLabel7;
        /// <summary>
        /// Its text is set once in the constructor from the filtered item sum.
        /// </summary>
        private XRLabel totalSumLabel;
        private BottomMarginBand BottomMargin;
        private XRTable xrTable4;
        private XRTableRow xrTableRow16;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell40;
        private XRTableRow xrTableRow18;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCell44;
        private XRTableRow xrTableRow19;
        private XRTableCell xrTableCell45;
        private XRTableCell xrTableCell46;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell17;
        private XRTable xrTable5;
        private XRTableRow xrTableRow21;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCell50;
        private XRTableRow xrTableRow25;
        private XRTableCell xrTableCell53;
        private XRTableCell xrTableCell54;
        private XRTableRow xrTableRow26;
        private XRTableCell xrTableCell57;
        private XRTableCell xrTableCell58;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell18;
        private XRSubreport xrHeader;
        private XRSubreport xrFooter;
        private XRLabel xrLabel1;
        private XRRichText xrRichText1;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell13;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell21;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private XRLabel lblNow;
        private XRLabel xrLabel5;
        private XRLabel lblOrderNr;
        private XRLabel xrLabel8;
        private XRLabel xrLabel9;
        private XRLabel xrLabel6;
        /// <summary>
        /// The item's description; its width bounds how wide fitted tables and images may be.
        /// </summary>
        private XRRichText xrRichText2;
        /// <summary>
        /// Created with the designer schema type TenderReport; the constructor swaps in the actual
        /// model instance.
        /// </summary>
        private ObjectDataSource objectDataSource1;

        public XrOrder(TenderReport model, IRichTextControllerFactory richTextFactory, IDescriptionGenerator descriptionGenerator, IJsonSerializer jsonSerializer) {
            InitializeComponent();
            // Each subreport gets its Container set to the XRSubreport that hosts it.
            xrHeader.ReportSource = new XrHeader {
                Company = model.Company,
                Project = model.Project,
                Container = xrHeader,
                HideOnFirstPage = true
            };
            xrFooter.ReportSource = new XrFooter {
                Company = model.Company,
                HidePageNumber = true,
                SpecialFirstPage = true,
                Container = xrFooter
            };
            SetPostNrWith(
                model.Items.Select(p => p.PostNr).ToArray());
            // Only the heading text changes for item tenders; the detail cell still binds PostNr.
            if (model.Tender.TenderType == Domain.Enums.TenderType.Item) {
                colPostNr.Text = Properties.Resources.ProductName;
            }
            // Truncated width minus a 20-unit margin, e.g. WidthF 450.6 gives 450 − 20 = 430.
            var descWidthF = (int)xrRichText2.WidthF - 20;
            // One controller is reused for every item and disposed once after the loop and the
            // remaining setup.
            using (var ctl = richTextFactory.Create()) {
                foreach (var item in model.Items) {
                    // Quantities are appended only when the JSON is non-empty, parses, and holds
                    // at least one entry; a failed parse leaves the description unchanged.
                    if (!string.IsNullOrEmpty(item.PriceInfoQuantities)) {
                        var (ok, quantities) = jsonSerializer.TryDeserialize<List<PriceInfoQuantity>>(
                                item.PriceInfoQuantities);
                        if (ok && quantities.Count > 0) {
                            item.DescriptionRtf = descriptionGenerator.AppendQuantities(
                                item.DescriptionRtf, quantities);
                        }
                    }
                    // Every item passes through this, with or without quantities: load the RTF,
                    // fit tables and images to descWidthF, and read the RTF back.
                    item.DescriptionRtf = ctl
                        .Rtf(item.DescriptionRtf)
                        .FitTables(descWidthF, 600)
                        .FitImages(descWidthF, 600)
                        .Rtf();
                }
                // Optional and alternative items are left out, e.g. 100 + optional 50 +
                // alternative 80 gives "100.00" in the current culture's n2 format.
                totalSumLabel.Text = model.Items
                    .Where(p => !p.IsOptional && !p.IsAlternative)
                    .Sum(p => p.OfferPostCost).ToString("n2");
                cellPostNr.BeforePrint += cellPostNr_BeforePrint;
                cellPostCost.BeforePrint += CellPostCost_BeforePrint;
                objectDataSource1.DataSource = model;
            }
        }

        /// <summary>
        /// Alternative takes precedence over optional; both append a localized marker line below
        /// the existing text.
        /// </summary>
        private void cellPostNr_BeforePrint(object sender, CancelEventArgs e) {
            var model = (TenderItem)GetCurrentRow();
            if (model is not null) {
                if (model.IsAlternative) {
                    cellPostNr.Text += $"{Environment.NewLine}{Properties.Resources.AlternativePrice}";
                    cellPostNr.ForeColor = System.Drawing.Color.Blue;
                } else if (model.IsOptional) {
                    cellPostNr.Text += $"{Environment.NewLine}{Properties.Resources.OptionalPrice}";
                    cellPostNr.ForeColor = System.Drawing.Color.Blue;
                } else cellPostNr.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Alternative costs are blanked and optional ones bracketed, e.g. "1,250.00" becomes
        /// "[1,250.00]", matching their exclusion from the total.
        /// </summary>
        private void CellPostCost_BeforePrint(object sender, CancelEventArgs e) {
            var model = (TenderItem)GetCurrentRow();
            var cell = (XRTableCell)sender;
            if (model is not null) {
                if (model.IsAlternative) {
                    cell.Text = string.Empty;
                } else if (model.IsOptional) {
                    cell.Text = $"[{cell.Text}]";
                }
            }
        }

        /// <summary>
        /// w = 1 + widest text + left and right padding − current width, e.g. 1 + 40 + 10 − 60 =
        /// −9, so the cell can also shrink.
        /// </summary>
        private void SetPostNrWith(string[] nrs) {
            var w = 1 + Service.GetStringMaxWidth(
                    nrs, (System.Drawing.Font)cellPostNr.Font) + cellPostNr.Padding.Left + cellPostNr.Padding.Right
                    - cellPostNr.WidthF;
            cellPostNr.WidthF += w;
            colPostNr.WidthF += w;
        }

        /// <summary>
        /// components owns objectDataSource1, which was created with it, so disposing the container
        /// releases the data source.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout values come from localized resources; GroupHeader1 repeats on every page, and the
        /// report header breaks the page before every entry except the first.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrOrder));
            XRSummary xrSummary1 = new XRSummary();
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.cellPostNr = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.xrRichText2 = new XRRichText();
            this.xrLabel6 = new XRLabel();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableCell4 = new XRTableCell();
            this.cellPostCost = new XRTableCell();
            this.PageFooter = new PageFooterBand();
            this.ReportHeader = new ReportHeaderBand();
            this.xrLabel9 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.lblOrderNr = new XRLabel();
            this.lblNow = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.xrLabel4 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabel2 = new XRLabel();
            this.xrLabel1 = new XRLabel();
            this.xrRichText1 = new XRRichText();
            this.xrTable5 = new XRTable();
            this.xrTableRow7 = new XRTableRow();
            this.xrTableCell16 = new XRTableCell();
            this.xrTableCell21 = new XRTableCell();
            this.xrTableRow6 = new XRTableRow();
            this.xrTableCell14 = new XRTableCell();
            this.xrTableCell18 = new XRTableCell();
            this.xrTableRow21 = new XRTableRow();
            this.xrTableCell49 = new XRTableCell();
            this.xrTableCell50 = new XRTableCell();
            this.xrTableRow25 = new XRTableRow();
            this.xrTableCell53 = new XRTableCell();
            this.xrTableCell54 = new XRTableCell();
            this.xrTableRow26 = new XRTableRow();
            this.xrTableCell57 = new XRTableCell();
            this.xrTableCell58 = new XRTableCell();
            this.xrTable4 = new XRTable();
            this.xrTableRow4 = new XRTableRow();
            this.xrTableCell12 = new XRTableCell();
            this.xrTableCell13 = new XRTableCell();
            this.xrTableRow16 = new XRTableRow();
            this.xrTableCell39 = new XRTableCell();
            this.xrTableCell40 = new XRTableCell();
            this.xrTableRow18 = new XRTableRow();
            this.xrTableCell43 = new XRTableCell();
            this.xrTableCell44 = new XRTableCell();
            this.xrTableRow19 = new XRTableRow();
            this.xrTableCell45 = new XRTableCell();
            this.xrTableCell46 = new XRTableCell();
            this.xrTableRow5 = new XRTableRow();
            this.xrTableCell15 = new XRTableCell();
            this.xrTableCell17 = new XRTableCell();
            this.xrPictureBox2 = new XRPictureBox();
            this.TopMargin = new TopMarginBand();
            this.xrHeader = new XRSubreport();
            this.GroupHeader1 = new GroupHeaderBand();
            this.xrTable2 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.colPostNr = new XRTableCell();
            this.xrTableCell7 = new XRTableCell();
            this.xrTableCell8 = new XRTableCell();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableCell10 = new XRTableCell();
            this.xrLabel12 = new XRLabel();
            this.xrLabel13 = new XRLabel();
            this.GroupFooter2 = new GroupFooterBand();
            this.totalSumLabel = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.BottomMargin = new BottomMarginBand();
            this.xrFooter = new XRSubreport();
            this.objectDataSource1 = new ObjectDataSource(this.components);
            ((ISupportInitialize)(this.xrTable1)).BeginInit();
            ((ISupportInitialize)(this.xrRichText2)).BeginInit();
            ((ISupportInitialize)(this.xrRichText1)).BeginInit();
            ((ISupportInitialize)(this.xrTable5)).BeginInit();
            ((ISupportInitialize)(this.xrTable4)).BeginInit();
            ((ISupportInitialize)(this.xrTable2)).BeginInit();
            ((ISupportInitialize)(this.objectDataSource1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            // 
            // xrTable1
            // 
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTable1.StylePriority.UseFont = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
                this.cellPostNr,
                this.xrTableCell2,
                this.xrTableCell3,
                this.xrTableCell4,
                this.cellPostCost });
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
            // 
            // cellPostNr
            // 
            this.cellPostNr.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.cellPostNr.BorderWidth = 1F;
            this.cellPostNr.CanShrink = true;
            this.cellPostNr.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[PostNr]") });
            this.cellPostNr.Multiline = true;
            this.cellPostNr.Name = "cellPostNr";
            this.cellPostNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5F, 5F, 0F, 0F, 100F);
            this.cellPostNr.StylePriority.UseBorders = false;
            this.cellPostNr.StylePriority.UseBorderWidth = false;
            this.cellPostNr.StylePriority.UsePadding = false;
            this.cellPostNr.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellPostNr, "cellPostNr");
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell2.BorderWidth = 1F;
            this.xrTableCell2.CanShrink = true;
            this.xrTableCell2.Controls.AddRange(new XRControl[] {
                this.xrRichText2,
                this.xrLabel6 });
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5F, 5F, 0F, 0F, 100F);
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.StylePriority.UseBorderWidth = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
            // 
            // xrRichText2
            // 
            this.xrRichText2.AnchorHorizontal = HorizontalAnchorStyles.Both;
            this.xrRichText2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrRichText2.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Rtf", "[DescriptionRtf]") });
            resources.ApplyResources(this.xrRichText2, "xrRichText2");
            this.xrRichText2.Name = "xrRichText2";
            this.xrRichText2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 96F);
            this.xrRichText2.SerializableRtfString = resources.GetString("xrRichText2.SerializableRtfString");
            this.xrRichText2.StylePriority.UseBorders = false;
            // 
            // xrLabel6
            // 
            this.xrLabel6.AnchorHorizontal = HorizontalAnchorStyles.Both;
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel6.CanShrink = true;
            this.xrLabel6.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[WorkCode]") });
            resources.ApplyResources(this.xrLabel6, "xrLabel6");
            this.xrLabel6.Multiline = true;
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 96F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell3.BorderWidth = 1F;
            this.xrTableCell3.CanShrink = true;
            this.xrTableCell3.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[RequestedQuantity]") });
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5F, 5F, 0F, 0F, 100F);
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseBorderWidth = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell4.BorderWidth = 1F;
            this.xrTableCell4.CanShrink = true;
            this.xrTableCell4.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[OfferUnitCost]") });
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5F, 5F, 0F, 0F, 100F);
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.StylePriority.UseBorderWidth = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.xrTableCell4, "xrTableCell4");
            // 
            // cellPostCost
            // 
            this.cellPostCost.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.cellPostCost.BorderWidth = 1F;
            this.cellPostCost.CanShrink = true;
            this.cellPostCost.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[OfferPostCost]") });
            this.cellPostCost.Name = "cellPostCost";
            this.cellPostCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(5F, 5F, 0F, 0F, 100F);
            this.cellPostCost.StylePriority.UseBorders = false;
            this.cellPostCost.StylePriority.UseBorderWidth = false;
            this.cellPostCost.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellPostCost, "cellPostCost");
            // 
            // PageFooter
            // 
            resources.ApplyResources(this.PageFooter, "PageFooter");
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] {
                this.xrLabel9,
                this.xrLabel8,
                this.lblOrderNr,
                this.lblNow,
                this.xrLabel5,
                this.xrLabel4,
                this.xrLabel3,
                this.xrLabel2,
                this.xrLabel1,
                this.xrRichText1,
                this.xrTable5,
                this.xrTable4,
                this.xrPictureBox2 });
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.ReportHeader.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
            // 
            // xrLabel9
            // 
            this.xrLabel9.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Project].[Name]") });
            resources.ApplyResources(this.xrLabel9, "xrLabel9");
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrLabel9.StylePriority.UseFont = false;
            // 
            // xrLabel8
            // 
            this.xrLabel8.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Tender].[Name]") });
            resources.ApplyResources(this.xrLabel8, "xrLabel8");
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrLabel8.StylePriority.UseFont = false;
            // 
            // lblOrderNr
            // 
            this.lblOrderNr.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[SubcontractorOrderNr]") });
            resources.ApplyResources(this.lblOrderNr, "lblOrderNr");
            this.lblOrderNr.Name = "lblOrderNr";
            this.lblOrderNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.lblOrderNr.StylePriority.UseFont = false;
            // 
            // lblNow
            // 
            this.lblNow.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "FormatString('{0:dd.MM.yyyy}',Now())") });
            resources.ApplyResources(this.lblNow, "lblNow");
            this.lblNow.Name = "lblNow";
            this.lblNow.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.lblNow.StylePriority.UseFont = false;
            this.lblNow.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel5
            // 
            this.xrLabel5.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[CustomerPersonName]") });
            resources.ApplyResources(this.xrLabel5, "xrLabel5");
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel4
            // 
            this.xrLabel4.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Customer].[ZipAndPlace]") });
            resources.ApplyResources(this.xrLabel4, "xrLabel4");
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel3
            // 
            this.xrLabel3.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Customer].[Address]") });
            resources.ApplyResources(this.xrLabel3, "xrLabel3");
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel2
            // 
            this.xrLabel2.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Customer].[Name]") });
            resources.ApplyResources(this.xrLabel2, "xrLabel2");
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel1
            // 
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrLabel1.StylePriority.UseFont = false;
            // 
            // xrRichText1
            // 
            this.xrRichText1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Rtf", "[Tender].[DescriptionRtf]") });
            resources.ApplyResources(this.xrRichText1, "xrRichText1");
            this.xrRichText1.Name = "xrRichText1";
            this.xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
            // 
            // xrTable5
            // 
            resources.ApplyResources(this.xrTable5, "xrTable5");
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.xrTable5.Rows.AddRange(new XRTableRow[] {
                this.xrTableRow7,
                this.xrTableRow6,
                this.xrTableRow21,
                this.xrTableRow25,
                this.xrTableRow26 });
            this.xrTable5.StylePriority.UseFont = false;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell16,
                this.xrTableCell21 });
            this.xrTableRow7.Name = "xrTableRow7";
            resources.ApplyResources(this.xrTableRow7, "xrTableRow7");
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrTableCell16.StylePriority.UsePadding = false;
            resources.ApplyResources(this.xrTableCell16, "xrTableCell16");
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Project].[CustomerNumber]") });
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrTableCell21.StylePriority.UsePadding = false;
            resources.ApplyResources(this.xrTableCell21, "xrTableCell21");
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell14,
                this.xrTableCell18 });
            this.xrTableRow6.Name = "xrTableRow6";
            resources.ApplyResources(this.xrTableRow6, "xrTableRow6");
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableCell14, "xrTableCell14");
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Tender].[DeliveryDeadline]") });
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableCell18, "xrTableCell18");
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell49,
                this.xrTableCell50 });
            this.xrTableRow21.Name = "xrTableRow21";
            this.xrTableRow21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableRow21, "xrTableRow21");
            // 
            // xrTableCell49
            // 
            resources.ApplyResources(this.xrTableCell49, "xrTableCell49");
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableCell50
            // 
            this.xrTableCell50.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Tender].[WorkerName]") });
            resources.ApplyResources(this.xrTableCell50, "xrTableCell50");
            this.xrTableCell50.Name = "xrTableCell50";
            this.xrTableCell50.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableRow25
            // 
            this.xrTableRow25.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell53,
                this.xrTableCell54 });
            this.xrTableRow25.Name = "xrTableRow25";
            this.xrTableRow25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableRow25, "xrTableRow25");
            // 
            // xrTableCell53
            // 
            resources.ApplyResources(this.xrTableCell53, "xrTableCell53");
            this.xrTableCell53.Name = "xrTableCell53";
            this.xrTableCell53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableCell54
            // 
            this.xrTableCell54.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Tender].[WorkerEmail]") });
            resources.ApplyResources(this.xrTableCell54, "xrTableCell54");
            this.xrTableCell54.Name = "xrTableCell54";
            this.xrTableCell54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableRow26
            // 
            this.xrTableRow26.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell57,
                this.xrTableCell58 });
            this.xrTableRow26.Name = "xrTableRow26";
            this.xrTableRow26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableRow26, "xrTableRow26");
            // 
            // xrTableCell57
            // 
            resources.ApplyResources(this.xrTableCell57, "xrTableCell57");
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableCell58
            // 
            this.xrTableCell58.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Tender].[WorkerPhone]") });
            resources.ApplyResources(this.xrTableCell58, "xrTableCell58");
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTable4
            // 
            resources.ApplyResources(this.xrTable4, "xrTable4");
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.xrTable4.Rows.AddRange(new XRTableRow[] {
                this.xrTableRow4,
                this.xrTableRow16,
                this.xrTableRow18,
                this.xrTableRow19,
                this.xrTableRow5 });
            this.xrTable4.StylePriority.UseFont = false;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell12,
                this.xrTableCell13 });
            this.xrTableRow4.Name = "xrTableRow4";
            resources.ApplyResources(this.xrTableRow4, "xrTableRow4");
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrTableCell12.StylePriority.UsePadding = false;
            resources.ApplyResources(this.xrTableCell12, "xrTableCell12");
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Project].[Number]") });
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrTableCell13.StylePriority.UsePadding = false;
            resources.ApplyResources(this.xrTableCell13, "xrTableCell13");
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell39,
                this.xrTableCell40 });
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableRow16, "xrTableRow16");
            // 
            // xrTableCell39
            // 
            resources.ApplyResources(this.xrTableCell39, "xrTableCell39");
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Tender].[SequenceNr]") });
            resources.ApplyResources(this.xrTableCell40, "xrTableCell40");
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell43,
                this.xrTableCell44 });
            this.xrTableRow18.Name = "xrTableRow18";
            this.xrTableRow18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableRow18, "xrTableRow18");
            // 
            // xrTableCell43
            // 
            resources.ApplyResources(this.xrTableCell43, "xrTableCell43");
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableCell44
            // 
            this.xrTableCell44.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Tender].[DeliveryAddress]") });
            resources.ApplyResources(this.xrTableCell44, "xrTableCell44");
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell45,
                this.xrTableCell46 });
            this.xrTableRow19.Name = "xrTableRow19";
            this.xrTableRow19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableRow19, "xrTableRow19");
            // 
            // xrTableCell45
            // 
            resources.ApplyResources(this.xrTableCell45, "xrTableCell45");
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Tender].[Place]") });
            resources.ApplyResources(this.xrTableCell46, "xrTableCell46");
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell15,
                this.xrTableCell17 });
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableRow5, "xrTableRow5");
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableCell15, "xrTableCell15");
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Tender].[Zip]") });
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableCell17, "xrTableCell17");
            // 
            // xrPictureBox2
            // 
            this.xrPictureBox2.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "ImageSource", "[Company].[Logo]") });
            resources.ApplyResources(this.xrPictureBox2, "xrPictureBox2");
            this.xrPictureBox2.Name = "xrPictureBox2";
            this.xrPictureBox2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] { this.xrHeader });
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.TopMargin, "TopMargin");
            // 
            // xrHeader
            // 
            resources.ApplyResources(this.xrHeader, "xrHeader");
            this.xrHeader.Name = "xrHeader";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] {
                this.xrTable2,
                this.xrLabel12,
                this.xrLabel13 });
            resources.ApplyResources(this.GroupHeader1, "GroupHeader1");
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.GroupHeader1.RepeatEveryPage = true;
            // 
            // xrTable2
            // 
            resources.ApplyResources(this.xrTable2, "xrTable2");
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTable2.StylePriority.UseBackColor = false;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
                this.colPostNr,
                this.xrTableCell7,
                this.xrTableCell8,
                this.xrTableCell9,
                this.xrTableCell10 });
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(this.xrTableRow2, "xrTableRow2");
            // 
            // colPostNr
            // 
            resources.ApplyResources(this.colPostNr, "colPostNr");
            this.colPostNr.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.colPostNr.BorderWidth = 1F;
            this.colPostNr.Name = "colPostNr";
            this.colPostNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.colPostNr.StylePriority.UseBorders = false;
            this.colPostNr.StylePriority.UseBorderWidth = false;
            this.colPostNr.StylePriority.UseForeColor = false;
            // 
            // xrTableCell7
            // 
            resources.ApplyResources(this.xrTableCell7, "xrTableCell7");
            this.xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrTableCell7.BorderWidth = 1F;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrTableCell7.StylePriority.UseBorders = false;
            this.xrTableCell7.StylePriority.UseBorderWidth = false;
            this.xrTableCell7.StylePriority.UseForeColor = false;
            // 
            // xrTableCell8
            // 
            resources.ApplyResources(this.xrTableCell8, "xrTableCell8");
            this.xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrTableCell8.BorderWidth = 1F;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrTableCell8.StylePriority.UseBorders = false;
            this.xrTableCell8.StylePriority.UseBorderWidth = false;
            this.xrTableCell8.StylePriority.UseForeColor = false;
            // 
            // xrTableCell9
            // 
            resources.ApplyResources(this.xrTableCell9, "xrTableCell9");
            this.xrTableCell9.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrTableCell9.BorderWidth = 1F;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrTableCell9.StylePriority.UseBorders = false;
            this.xrTableCell9.StylePriority.UseBorderWidth = false;
            this.xrTableCell9.StylePriority.UseForeColor = false;
            // 
            // xrTableCell10
            // 
            resources.ApplyResources(this.xrTableCell10, "xrTableCell10");
            this.xrTableCell10.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrTableCell10.BorderWidth = 1F;
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            this.xrTableCell10.StylePriority.UseBorders = false;
            this.xrTableCell10.StylePriority.UseBorderWidth = false;
            this.xrTableCell10.StylePriority.UseForeColor = false;
            // 
            // xrLabel12
            // 
            resources.ApplyResources(this.xrLabel12, "xrLabel12");
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // xrLabel13
            // 
            this.xrLabel13.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Customer].[Name]") });
            resources.ApplyResources(this.xrLabel13, "xrLabel13");
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // GroupFooter2
            // 
            this.GroupFooter2.Controls.AddRange(new XRControl[] {
                this.totalSumLabel,
                this.xrLabel7 });
            resources.ApplyResources(this.GroupFooter2, "GroupFooter2");
            this.GroupFooter2.Name = "GroupFooter2";
            this.GroupFooter2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            // 
            // totalSumLabel
            // 
            this.totalSumLabel.Borders = DevExpress.XtraPrinting.BorderSide.All;
            resources.ApplyResources(this.totalSumLabel, "totalSumLabel");
            this.totalSumLabel.Name = "totalSumLabel";
            this.totalSumLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5F, 5F, 0F, 0F, 100F);
            xrSummary1.IgnoreNullValues = true;
            this.totalSumLabel.Summary = xrSummary1;
            // 
            // xrLabel7
            // 
            resources.ApplyResources(this.xrLabel7, "xrLabel7");
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new XRControl[] { this.xrFooter });
            resources.ApplyResources(this.BottomMargin, "BottomMargin");
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
            // 
            // xrFooter
            // 
            resources.ApplyResources(this.xrFooter, "xrFooter");
            this.xrFooter.Name = "xrFooter";
            // 
            // objectDataSource1
            // 
            this.objectDataSource1.DataSource = typeof(TenderReport);
            this.objectDataSource1.Name = "objectDataSource1";
            // 
            // XrOrder
            // 
            this.Bands.AddRange(new Band[] {
                this.Detail,
                this.PageFooter,
                this.ReportHeader,
                this.TopMargin,
                this.GroupHeader1,
                this.GroupFooter2,
                this.BottomMargin });
            this.ComponentStorage.AddRange(new IComponent[] { this.objectDataSource1 });
            this.DataMember = "Items";
            this.DataSource = this.objectDataSource1;
            resources.ApplyResources(this, "$this");
            this.Version = "23.1";
            ((ISupportInitialize)(this.xrTable1)).EndInit();
            ((ISupportInitialize)(this.xrRichText2)).EndInit();
            ((ISupportInitialize)(this.xrRichText1)).EndInit();
            ((ISupportInitialize)(this.xrTable5)).EndInit();
            ((ISupportInitialize)(this.xrTable4)).EndInit();
            ((ISupportInitialize)(this.xrTable2)).EndInit();
            ((ISupportInitialize)(this.objectDataSource1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
