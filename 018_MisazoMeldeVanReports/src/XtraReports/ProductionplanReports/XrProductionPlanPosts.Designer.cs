using System.Linq;

using DevExpress.XtraReports.UI;

using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.ProductionplanReports {
    [Localization("2322dc53-1980-48b4-97ac-ee9fd435d1ff")]
    public class XrProductionPlanPosts : XtraReport {
        #region Fileds

        private readonly System.Drawing.Font _font9;
        private readonly System.Drawing.Font _fontB9;

        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRLabel xrLabel3;
        private XRSubreport xrFooter;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcProductionPlanItem;
        private GroupHeaderBand GroupHeader3;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell13;
        private XRRichText xrRichText1;
        private GroupFooterBand GroupFooter1;
        private XRPanel xrPanel1;

        #endregion

        #region Constructors

        public XrProductionPlanPosts(Application.Reports.Models.ProductionPlanReport model,
            Text.IRichTextControllerFactory richTextFactory) {
            InitializeComponent();
            _font9 = new System.Drawing.Font("Arial", 9);
            _fontB9 = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
            xrFooter.ReportSource = new XtraReportsSub.XrFooter {Company = model.Company, PrintDate = model.PrintDate, Container = xrFooter};
            if(model.PrintOnlyFirstRow) {
                xrTableCell10.CanGrow = false;
                xrRichText1.Visible = false;
            } else {
                // calculate current description cell width (less padding)
                var docWidth = (int)xrTableCell10.WidthF - 20;
                using(var ctrl = richTextFactory.Create()) {
                    foreach(var pi in model.Items)
                        pi.Budget.DescriptionRtf = ctrl.Rtf(pi.Budget.DescriptionRtf)
                            .FitTables(docWidth, 650)
                            .FitImages(docWidth, 650)
                            .Rtf();
                }
            }
            SetPostNrWith(model.Items.Select(p => p.Budget.PostNr).ToArray());
            bindSrcProductionPlanItem.DataSource = model;
            Disposed += (_, _) => {
                _font9.Dispose();
                _fontB9.Dispose();
            };
        }

        #endregion

        #region Events

        // B for bold
        private void xrTableCell5_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
            if(GetCurrentRow() is not Application.Reports.Models.ProductionPlanItem pi)
                return;
            if(pi.AdditionType > Domain.Enums.AdditionType.None) {
                xrTableCell5.Text = string.Format(Properties.Resources.NrXY, pi.AdditionType.GetName(), pi.AdditionNumber);
                xrTableCell5.Font = _font9;
                xrTableCell6.Text = string.Empty;
                xrTableCell7.Text = string.Empty;
                return;
            }
            xrTableCell5.Font = _fontB9;
            xrTableCell5.Text = pi.Plan.TaskDescription;
            xrTableCell6.Text = string.Format(Properties.Resources.StartX, pi.Plan.StartDate);
            xrTableCell7.Text = string.Format(Properties.Resources.DoneX, pi.Plan.DeadlineDate);
        }

        #endregion

        #region Methods

        private void SetPostNrWith(string[] nrs) {
            // max service number
            var width = Services.Service.GetStringMaxWidth(nrs, xrTableCell9.Font) +
                xrTableCell9.Padding.Left + xrTableCell9.Padding.Right + 1 -
                xrTableCell9.WidthF;
            xrTableCell9.WidthF += width;
            xrTableCell1.WidthF += width;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrProductionPlanPosts));
            Detail = new DetailBand();
            xrTable3 = new XRTable();
            xrTableRow3 = new XRTableRow();
            xrTableCell9 = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            xrRichText1 = new XRRichText();
            xrTableCell11 = new XRTableCell();
            xrTableCell12 = new XRTableCell();
            xrTableCell13 = new XRTableCell();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            xrFooter = new XRSubreport();
            ReportHeader = new ReportHeaderBand();
            xrLabel3 = new XRLabel();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            GroupHeader3 = new GroupHeaderBand();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            xrTableCell5 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            bindSrcProductionPlanItem = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            GroupFooter1 = new GroupFooterBand();
            xrPanel1 = new XRPanel();
            ((System.ComponentModel.ISupportInitialize)xrTable3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrRichText1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProductionPlanItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            //
            // Detail
            //
            Detail.Controls.AddRange(new XRControl[] {xrTable3});
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SortFields.AddRange(new GroupField[] {
                new GroupField("Budget.Nr", XRColumnSortOrder.Ascending)});
            //
            // xrTable3
            //
            resources.ApplyResources(xrTable3, "xrTable3");
            xrTable3.Name = "xrTable3";
            xrTable3.Rows.AddRange(new XRTableRow[] {xrTableRow3});
            //
            // xrTableRow3
            //
            xrTableRow3.Cells.AddRange(new XRTableCell[] {xrTableCell9, xrTableCell10, xrTableCell11, xrTableCell12, xrTableCell13});
            xrTableRow3.Name = "xrTableRow3";
            resources.ApplyResources(xrTableRow3, "xrTableRow3");
            //
            // xrTableCell9
            //
            xrTableCell9.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell9.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Budget.PostNr]")});
            resources.ApplyResources(xrTableCell9, "xrTableCell9");
            xrTableCell9.Name = "xrTableCell9";
            xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell9.StylePriority.UseBorders = false;
            xrTableCell9.StylePriority.UseFont = false;
            xrTableCell9.StylePriority.UsePadding = false;
            xrTableCell9.StylePriority.UseTextAlignment = false;
            //
            // xrTableCell10
            //
            xrTableCell10.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell10.Controls.AddRange(new XRControl[] {xrRichText1});
            xrTableCell10.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[Budget].[DescriptionPlain]")});
            resources.ApplyResources(xrTableCell10, "xrTableCell10");
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell10.StylePriority.UseBorders = false;
            xrTableCell10.StylePriority.UseFont = false;
            xrTableCell10.StylePriority.UsePadding = false;
            xrTableCell10.StylePriority.UseTextAlignment = false;
            //
            // xrRichText1
            //
            xrRichText1.AnchorHorizontal = HorizontalAnchorStyles.Both;
            xrRichText1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Rtf", "[Budget].[DescriptionRtf]")});
            resources.ApplyResources(xrRichText1, "xrRichText1");
            xrRichText1.Name = "xrRichText1";
            xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
            xrRichText1.StylePriority.UseFont = false;
            //
            // xrTableCell11
            //
            xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell11.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[CorrectedTaskQuantity]")});
            resources.ApplyResources(xrTableCell11, "xrTableCell11");
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell11.StylePriority.UseBorders = false;
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.StylePriority.UsePadding = false;
            xrTableCell11.StylePriority.UseTextAlignment = false;
            //
            // xrTableCell12
            //
            xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell12.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[CompletedTaskQuantity]")});
            resources.ApplyResources(xrTableCell12, "xrTableCell12");
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell12.StylePriority.UseBorders = false;
            xrTableCell12.StylePriority.UseFont = false;
            xrTableCell12.StylePriority.UsePadding = false;
            xrTableCell12.StylePriority.UseTextAlignment = false;
            //
            // xrTableCell13
            //
            xrTableCell13.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell13.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "[RemainedTaskQuantity]")});
            resources.ApplyResources(xrTableCell13, "xrTableCell13");
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell13.StylePriority.UseBorders = false;
            xrTableCell13.StylePriority.UseFont = false;
            xrTableCell13.StylePriority.UsePadding = false;
            xrTableCell13.StylePriority.UseTextAlignment = false;
            //
            // TopMargin
            //
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(TopMargin, "TopMargin");
            //
            // BottomMargin
            //
            BottomMargin.Controls.AddRange(new XRControl[] {xrFooter});
            resources.ApplyResources(BottomMargin, "BottomMargin");
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            //
            // xrFooter
            //
            resources.ApplyResources(xrFooter, "xrFooter");
            xrFooter.Name = "xrFooter";
            //
            // ReportHeader
            //
            ReportHeader.Controls.AddRange(new XRControl[] {xrLabel3});
            resources.ApplyResources(ReportHeader, "ReportHeader");
            ReportHeader.Name = "ReportHeader";
            ReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            //
            // xrLabel3
            //
            resources.ApplyResources(xrLabel3, "xrLabel3");
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            //
            // xrTable1
            //
            resources.ApplyResources(xrTable1, "xrTable1");
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTable1.Rows.AddRange(new XRTableRow[] {xrTableRow1});
            //
            // xrTableRow1
            //
            xrTableRow1.Cells.AddRange(new XRTableCell[] {xrTableCell1, xrTableCell2, xrTableCell8, xrTableCell3, xrTableCell4});
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow1, "xrTableRow1");
            //
            // xrTableCell1
            //
            xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top
                | DevExpress.XtraPrinting.BorderSide.Right;
            resources.ApplyResources(xrTableCell1, "xrTableCell1");
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1.StylePriority.UseBorders = false;
            xrTableCell1.StylePriority.UseFont = false;
            //
            // xrTableCell2
            //
            xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            resources.ApplyResources(xrTableCell2, "xrTableCell2");
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell2.StylePriority.UseBorders = false;
            xrTableCell2.StylePriority.UseFont = false;
            //
            // xrTableCell8
            //
            xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            resources.ApplyResources(xrTableCell8, "xrTableCell8");
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell8.StylePriority.UseBorders = false;
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.StylePriority.UseForeColor = false;
            xrTableCell8.StylePriority.UsePadding = false;
            xrTableCell8.StylePriority.UseTextAlignment = false;
            //
            // xrTableCell3
            //
            xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            resources.ApplyResources(xrTableCell3, "xrTableCell3");
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.StylePriority.UseFont = false;
            //
            // xrTableCell4
            //
            xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            resources.ApplyResources(xrTableCell4, "xrTableCell4");
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell4.StylePriority.UseBorders = false;
            xrTableCell4.StylePriority.UseFont = false;
            //
            // GroupHeader3
            //
            GroupHeader3.Controls.AddRange(new XRControl[] {xrTable2, xrTable1});
            GroupHeader3.GroupFields.AddRange(new GroupField[] {
                new GroupField("Plan.SequenceNr", XRColumnSortOrder.Ascending),
                new GroupField("Plan.Id", XRColumnSortOrder.Ascending),
                new GroupField("AdditionType", XRColumnSortOrder.Ascending)});
            resources.ApplyResources(GroupHeader3, "GroupHeader3");
            GroupHeader3.Name = "GroupHeader3";
            GroupHeader3.RepeatEveryPage = true;
            //
            // xrTable2
            //
            resources.ApplyResources(xrTable2, "xrTable2");
            xrTable2.Name = "xrTable2";
            xrTable2.Rows.AddRange(new XRTableRow[] {xrTableRow2});
            //
            // xrTableRow2
            //
            xrTableRow2.Cells.AddRange(new XRTableCell[] {xrTableCell5, xrTableCell6, xrTableCell7});
            xrTableRow2.Name = "xrTableRow2";
            resources.ApplyResources(xrTableRow2, "xrTableRow2");
            //
            // xrTableCell5
            //
            resources.ApplyResources(xrTableCell5, "xrTableCell5");
            xrTableCell5.Multiline = true;
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 3, 100F);
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UsePadding = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            xrTableCell5.BeforePrint += xrTableCell5_BeforePrint;
            //
            // xrTableCell6
            //
            resources.ApplyResources(xrTableCell6, "xrTableCell6");
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 3, 100F);
            xrTableCell6.StylePriority.UseFont = false;
            xrTableCell6.StylePriority.UsePadding = false;
            xrTableCell6.StylePriority.UseTextAlignment = false;
            //
            // xrTableCell7
            //
            resources.ApplyResources(xrTableCell7, "xrTableCell7");
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 3, 100F);
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UsePadding = false;
            xrTableCell7.StylePriority.UseTextAlignment = false;
            //
            // bindSrcProductionPlanItem
            //
            bindSrcProductionPlanItem.DataSource = typeof(Application.Reports.Models.ProductionPlanReport);
            bindSrcProductionPlanItem.Name = "bindSrcProductionPlanItem";
            //
            // GroupFooter1
            //
            GroupFooter1.Controls.AddRange(new XRControl[] {xrPanel1});
            resources.ApplyResources(GroupFooter1, "GroupFooter1");
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.RepeatEveryPage = true;
            //
            // xrPanel1
            //
            xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right
                | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(xrPanel1, "xrPanel1");
            xrPanel1.Name = "xrPanel1";
            xrPanel1.StylePriority.UseBorders = false;
            //
            // XrProductionPlanPosts
            //
            Bands.AddRange(new Band[] {Detail, TopMargin, BottomMargin, ReportHeader, GroupHeader3, GroupFooter1});
            DataMember = "Items";
            DataSource = bindSrcProductionPlanItem;
            resources.ApplyResources(this, "$this");
            ReportPrintOptions.DetailCountOnEmptyDataSource = 0;
            Version = "23.1";
            ((System.ComponentModel.ISupportInitialize)xrTable3).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrRichText1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable2).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProductionPlanItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

        #endregion
    }
}
