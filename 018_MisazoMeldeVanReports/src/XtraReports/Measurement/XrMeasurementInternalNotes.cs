/*
 * Builds a DevExpress report of measurement items, each row showing post number, object name,
 * date, measurement and internal notes. The constructor fills the header and footer subreports
 * from the model and widens the post-number column to fit the widest post number. It then binds
 * the model, so the report runs over its Items sorted by Budget.Nr, then SequenceNr. Column
 * headers sit in a group header repeated on each page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.Measurement
{
    [Localization("e87c7483-3724-4246-bee5-a0117e9f8153")]
    public class XrMeasurementInternalNotes : XtraReport
    {
        public XrMeasurementInternalNotes(MeasurementReport model)
        {
            InitializeComponent();
            // Header and footer are separate subreports fed from the same model; the footer hides
            // its page number.
            xrHeader.ReportSource = new XrHeader
            {
                Company = model.Company,
                Project = model.Project,
                Addition = model.Addition,
                Container = xrHeader
            };
            xrFooter.ReportSource = new XrFooter
            {
                Company = model.Company,
                HidePageNumber = true,
                Container = xrFooter
            };

            // Duplicates are dropped, since only the widest value matters.
            SetPostNrWith(model.Items.Select(p => p.Budget.PostNr).Distinct().ToArray());

            // Replaces the design-time type with the model instance; DataMember "Items" makes each
            // item a detail row.
            bindSrcMeasurementItem.DataSource = model;
        }

        private void SetPostNrWith(string[] nrs)
        {
            // w is how far the column must grow: widest text plus both paddings plus one, minus
            // the current width. For example, text 40, padding 2+2 and width 30 give 15; a
            // negative w shrinks it.
            var w = Service.GetStringMaxWidth(nrs, xrTableCell7.Font)
                    + xrTableCell7.Padding.Left + xrTableCell7.Padding.Right
                    + 1 - xrTableCell7.WidthF; // 1 for margin

            // Nr header and value in Budget table
            xrTableCell1.WidthF += w;
            xrTableCell7.WidthF += w;

            // Label and Nr in header
            xrTableCell2.WidthF += w;
            // Header and detail cells get the same delta so both tables stay aligned.
            xrTableCell8.WidthF += w;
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

        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRSubreport xrHeader;
        private XRSubreport xrFooter;
        private XRLabel xrLabel1;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcMeasurementItem;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        /// <summary>
        /// SetPostNrWith measures against this cell's font and padding.
        /// </summary>
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrLabel4;
        private XRLabel xrLabel3;
        private XRLabel xrLabel2;
        private GroupFooterBand GroupFooter1;
        private XRTableCell xrTableCell12;
        private XRPanel xrPanel1;
        private XRTableCell xrTableCell6;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new LocalizedComponentResourceManager(typeof(XrMeasurementInternalNotes));
            Detail = new DetailBand();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            xrTableCell7 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            xrLabel4 = new XRLabel();
            xrLabel3 = new XRLabel();
            xrLabel2 = new XRLabel();
            xrTableCell12 = new XRTableCell();
            xrLabel1 = new XRLabel();
            TopMargin = new TopMarginBand();
            xrHeader = new XRSubreport();
            BottomMargin = new BottomMarginBand();
            xrFooter = new XRSubreport();
            bindSrcMeasurementItem = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            ReportHeader = new ReportHeaderBand();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            GroupHeader1 = new GroupHeaderBand();
            GroupFooter1 = new GroupFooterBand();
            xrPanel1 = new XRPanel();
            ((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrTable2 });
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SortFields.AddRange(new GroupField[] { new GroupField("Budget.Nr", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending), new GroupField("SequenceNr", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
            // 
            // xrTable2
            // 
            resources.ApplyResources(xrTable2, "xrTable2");
            xrTable2.Name = "xrTable2";
            xrTable2.Padding = new PaddingInfo(2, 2, 2, 2, 100F);
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell7, xrTableCell8, xrTableCell12 });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow2, "xrTableRow2");
            // 
            // xrTableCell7
            // 
            xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell7.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Budget.PostNr]") });
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell7.StylePriority.UseBorders = false;
            xrTableCell7.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell7, "xrTableCell7");
            // 
            // xrTableCell8
            // 
            xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell8.Controls.AddRange(new XRControl[] { xrLabel4, xrLabel3, xrLabel2 });
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell8.StylePriority.UseBorders = false;
            xrTableCell8.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableCell8, "xrTableCell8");
            // 
            // xrLabel4
            // 
            xrLabel4.AnchorHorizontal = HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right;
            xrLabel4.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[ObjectName]") });
            resources.ApplyResources(xrLabel4, "xrLabel4");
            xrLabel4.Multiline = true;
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // xrLabel3
            // 
            xrLabel3.AnchorHorizontal = HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right;
            xrLabel3.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Date]") });
            resources.ApplyResources(xrLabel3, "xrLabel3");
            xrLabel3.Multiline = true;
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // xrLabel2
            // 
            xrLabel2.AnchorHorizontal = HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right;
            xrLabel2.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Measurement]") });
            resources.ApplyResources(xrLabel2, "xrLabel2");
            xrLabel2.Multiline = true;
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // xrTableCell12
            // 
            xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell12.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[InternalNotes]") });
            xrTableCell12.Multiline = true;
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            xrTableCell12.StylePriority.UseBorders = false;
            xrTableCell12.StylePriority.UsePadding = false;
            xrTableCell12.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell12, "xrTableCell12");
            // 
            // xrLabel1
            // 
            resources.ApplyResources(xrLabel1, "xrLabel1");
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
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
            // bindSrcMeasurementItem
            // 
            bindSrcMeasurementItem.DataSource = typeof(MeasurementReport);
            bindSrcMeasurementItem.Name = "bindSrcMeasurementItem";
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { xrLabel1 });
            resources.ApplyResources(ReportHeader, "ReportHeader");
            ReportHeader.Name = "ReportHeader";
            // 
            // xrTable1
            // 
            resources.ApplyResources(xrTable1, "xrTable1");
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2, xrTableCell6 });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow1, "xrTableRow1");
            // 
            // xrTableCell1
            // 
            resources.ApplyResources(xrTableCell1, "xrTableCell1");
            xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1.StylePriority.UseBorders = false;
            // 
            // xrTableCell2
            // 
            resources.ApplyResources(xrTableCell2, "xrTableCell2");
            xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell2.StylePriority.UseBorders = false;
            // 
            // xrTableCell6
            // 
            resources.ApplyResources(xrTableCell6, "xrTableCell6");
            xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell6.StylePriority.UseBorders = false;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] { xrTable1 });
            resources.ApplyResources(GroupHeader1, "GroupHeader1");
            GroupHeader1.KeepTogether = true;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.RepeatEveryPage = true;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new XRControl[] { xrPanel1 });
            resources.ApplyResources(GroupFooter1, "GroupFooter1");
            GroupFooter1.Name = "GroupFooter1";
            // 
            // xrPanel1
            // 
            xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(xrPanel1, "xrPanel1");
            xrPanel1.Name = "xrPanel1";
            xrPanel1.StylePriority.UseBorders = false;
            // 
            // XrMeasurementInternalNotes
            // 
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, ReportHeader, GroupHeader1, GroupFooter1 });
            DataMember = "Items";
            DataSource = bindSrcMeasurementItem;
            resources.ApplyResources(this, "$this");
            Version = "23.1";
            ((System.ComponentModel.ISupportInitialize)xrTable2).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();

        }
        #endregion
    }
}
