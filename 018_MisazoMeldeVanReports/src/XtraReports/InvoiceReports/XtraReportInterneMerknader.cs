/*
 * Builds a printable report of internal notes for one outgoing invoice, with one detail row per
 * item showing its PostNr and Notes. The constructor runs the designer setup, fills the header and
 * footer subreports from the model, titles the report by invoice type and sequence number, and
 * sizes the PostNr column. It then binds the model instance as data. The column header table
 * repeats on every page.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports
{
    [Localization("0e434c5c-5bc9-497c-acef-809f67252093")]
    public class XtraReportInterneMerknader : XtraReport
    {
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRSubreport xrFooter;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrLabel1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRLabel xrLabel2;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private GroupHeaderBand GroupHeader1;
        private XRSubreport xrHeader;
        private ObjectDataSource objectDataSource1;

        public XtraReportInterneMerknader(OutgoingInvoiceReport model)
        {
            // Must run first, because every control field used below is created here and is null
            // until then.
            InitializeComponent();

            xrHeader.ReportSource = new XrHeader() { Company = model.Company, Project = model.Project, Container = xrHeader };
            xrFooter.ReportSource = new XrFooter() { Company = model.Company, HidePageNumber = true, PrintDate = model.PrintDate, Container = xrFooter };

            string subject;
            // Only the two change-note types get their own subject; every other type falls back to
            // the repayment wording.
            switch (model.Invoice.OutgoingInvoiceType)
            {
                case OutgoingInvoiceType.Endringsnota_Tillegg:
                    subject = Resources.AdditionalNote;
                    break;
                case OutgoingInvoiceType.Endringsnota_Avstilling:
                    subject = Resources.ClosingNote;
                    break;
                default:
                    subject = Resources.RepaymentNote;
                    break;
            }
            xrLabel2.Text = string.Format(Resources.NrXY, subject, model.Invoice.SequenceNr);
            SetPostNrWith(model.Items.Select(p => p.PostNr).ToArray());

            // Replaces the design-time type with the actual model, so the Items member set in
            // InitializeComponent yields the rows.
            objectDataSource1.DataSource = model;
        }

        /// <summary>
        /// Fits the PostNr column to its widest value plus padding and one extra unit, and applies
        /// the same delta to the header cell so both tables stay aligned. Example: widest 40,
        /// padding 3 and 3, current width 30 gives 40+6+1-30 = 17 added to both; a narrower result
        /// gives a negative delta.
        /// </summary>
        void SetPostNrWith(string[] nrs)
        {
            var width = Service.GetStringMaxWidth(nrs, xrTableCell3.Font) + xrTableCell3.Padding.Left + xrTableCell3.Padding.Right + 1 - xrTableCell3.WidthF;
            xrTableCell3.WidthF += width;
            xrTableCell1.WidthF += width;
        }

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
            components = new Container();
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XtraReportInterneMerknader));
            Detail = new DetailBand();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            xrTableCell3 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            TopMargin = new TopMarginBand();
            xrHeader = new XRSubreport();
            BottomMargin = new BottomMarginBand();
            xrFooter = new XRSubreport();
            ReportHeader = new ReportHeaderBand();
            xrLabel2 = new XRLabel();
            xrLabel1 = new XRLabel();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            GroupHeader1 = new GroupHeaderBand();
            objectDataSource1 = new ObjectDataSource(components);
            ((ISupportInitialize)xrTable2).BeginInit();
            ((ISupportInitialize)xrTable1).BeginInit();
            ((ISupportInitialize)objectDataSource1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            //
            // Detail
            //
            Detail.Controls.AddRange(new XRControl[] { xrTable2 });
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            //
            // xrTable2
            //
            resources.ApplyResources(xrTable2, "xrTable2");
            xrTable2.Name = "xrTable2";
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
            //
            // xrTableRow2
            //
            xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell3, xrTableCell4 });
            xrTableRow2.Name = "xrTableRow2";
            resources.ApplyResources(xrTableRow2, "xrTableRow2");
            //
            // xrTableCell3
            //
            xrTableCell3.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell3.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PostNr]") });
            resources.ApplyResources(xrTableCell3, "xrTableCell3");
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new PaddingInfo(3F, 3F, 3F, 0F, 100F);
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UsePadding = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            //
            // xrTableCell4
            //
            xrTableCell4.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell4.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Notes]") });
            xrTableCell4.Multiline = true;
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new PaddingInfo(3F, 3F, 3F, 0F, 100F);
            xrTableCell4.StylePriority.UseBorders = false;
            xrTableCell4.StylePriority.UsePadding = false;
            xrTableCell4.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell4, "xrTableCell4");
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
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
            resources.ApplyResources(BottomMargin, "BottomMargin");
            //
            // xrFooter
            //
            resources.ApplyResources(xrFooter, "xrFooter");
            xrFooter.Name = "xrFooter";
            //
            // ReportHeader
            //
            ReportHeader.Controls.AddRange(new XRControl[] { xrLabel2, xrLabel1 });
            resources.ApplyResources(ReportHeader, "ReportHeader");
            ReportHeader.Name = "ReportHeader";
            //
            // xrLabel2
            //
            resources.ApplyResources(xrLabel2, "xrLabel2");
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            //
            // xrLabel1
            //
            resources.ApplyResources(xrLabel1, "xrLabel1");
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            //
            // xrTable1
            //
            resources.ApplyResources(xrTable1, "xrTable1");
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            //
            // xrTableRow1
            //
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2 });
            xrTableRow1.Name = "xrTableRow1";
            resources.ApplyResources(xrTableRow1, "xrTableRow1");
            //
            // xrTableCell1
            //
            resources.ApplyResources(xrTableCell1, "xrTableCell1");
            xrTableCell1.Borders = BorderSide.All;
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.StylePriority.UseBackColor = false;
            xrTableCell1.StylePriority.UseBorders = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UseForeColor = false;
            xrTableCell1.StylePriority.UseTextAlignment = false;
            //
            // xrTableCell2
            //
            resources.ApplyResources(xrTableCell2, "xrTableCell2");
            xrTableCell2.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.StylePriority.UseBackColor = false;
            xrTableCell2.StylePriority.UseBorders = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UseForeColor = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            //
            // GroupHeader1
            //
            GroupHeader1.Controls.AddRange(new XRControl[] { xrTable1 });
            resources.ApplyResources(GroupHeader1, "GroupHeader1");
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.RepeatEveryPage = true;
            //
            // objectDataSource1
            //
            objectDataSource1.DataSource = typeof(OutgoingInvoiceReport);
            objectDataSource1.Name = "objectDataSource1";
            //
            // XtraReportInterneMerknader
            //
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, ReportHeader, GroupHeader1 });
            ComponentStorage.AddRange(new IComponent[] { objectDataSource1 });
            DataMember = "Items";
            DataSource = objectDataSource1;
            resources.ApplyResources(this, "$this");
            Version = "23.1";
            ((ISupportInitialize)xrTable2).EndInit();
            ((ISupportInitialize)xrTable1).EndInit();
            ((ISupportInitialize)objectDataSource1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
