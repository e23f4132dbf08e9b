/*
 * Builds an invoice front page as a DevExpress report bound to an OutgoingInvoiceReport model. The
 * constructor first runs InitializeComponent, which creates the bands and controls, applies
 * localized layout resources and wires expression bindings to Invoice, Company and Project fields.
 * It then hides or rewrites controls based on the invoice type, notes, deposit and prepayment
 * values. Last, it hands the model instance to the object data source so the bindings resolve
 * against real data at print time.
 */
using System.ComponentModel;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports
{
    [Localization("040b3570-5b2d-4fe6-a96f-0a7d3983d4b8")]
    public class XrInvoiceFront2 : XtraReport
    {
        /// <summary>
        /// Holds the object data source created in InitializeComponent; Dispose releases it.
        /// </summary>
        private IContainer components;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private ObjectDataSource objectDataSource1;
        private XRLabel xrLabel1;
        private XRLabel xrLabel4;
        private XRPictureBox xrPictureBox1;
        private XRLabel xrLabel2;
        private XRPanel xrPanel2;
        private XRLabel xrLabel40;
        private XRLabel xrLabel7;
        private XRPanel xrPanel3;
        private XRLabel xrLabel41;
        private XRLabel xrLabel8;
        private XRLabel xrLabel9;
        private XRTable xrTable1;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell17;
        private XRTableCell cellSumHead;
        private XRTableRow xrTableRow19;
        private XRTableCell xrTableCell31;
        private XRTableCell cellSum;
        private XRTableRow xrTableRow21;
        private XRTableCell xrTableCell26;
        private XRTableCell cellSumPrev;
        private XRTableRow xrTableRow16;
        private XRTableCell xrTableCell65;
        private XRTableCell cellSumPeriod;
        private XRLine xrLine1;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private XRLine xrLine4;
        private XRLine xrLine5;
        private XRTable xrTable2;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell2;
        private XRTableCell cellDepositHead;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell36;
        private XRTableCell cellDeposit;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell42;
        private XRTableCell cellDepositPrev;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell40;
        private XRTableCell cellDepositPeriod;
        private XRTable xrTable3;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell8;
        private XRTable xrTable4;
        private XRTableRow xrTableRow18;
        private XRTableCell xrTableCell16;
        private XRTableCell cellAfterDeposit;
        private XRTableRow xrTableRow15;
        private XRTableCell xrTableCell70;
        private XRTableCell cellVat;
        private XRLabel xrLabel10;
        private XRLabel lblResume;
        private XRLabel lblPrepayment;
        private XRLabel xrLabel5;
        private XRLabel xrLabel3;

        /// <summary>
        /// Expects model and model.Invoice to be non-null, since both are dereferenced.
        /// InitializeComponent must run first because every control field is null until it does.
        /// </summary>
        public XrInvoiceFront2(OutgoingInvoiceReport model)
        {
            InitializeComponent();

            // The check panel is hidden only when both its address and its contact person are
            // blank.
            if (string.IsNullOrWhiteSpace(model.Invoice.InvoiceCheckAddress) && string.IsNullOrWhiteSpace(model.Invoice.InvoiceCheckContactPersonName))
            {
                xrPanel3.Visible = false;
            }

            if (model.Invoice.OutgoingInvoiceType == OutgoingInvoiceType.ClosingNote)
            {
                xrLabel4.Text = Resources.ClosingNoteUpper;
                xrLabel9.Text = Resources.ClosingNote;

                // Without clearing, the SequenceNr binding would overwrite the closing-note text
                // at BeforePrint.
                xrLabel9.ExpressionBindings.Clear();

                // The label of the header row that is about to be hidden is moved into the deposit
                // row, so it still shows.
                xrTableCell36.Text = xrTableCell2.Text;

                xrTableRow14.Visible = false;
            }
            else
            {
                // Builds "percent + OfPercent text + base amount". For example, a
                // DepositPeriodPercent of 30 and a TotalAmount of 1250 give "30.00", the resource
                // text, then "1,250.00", with separators depending on culture. The base is
                // BudgetPostPrice only when the deposit has reached MaxDeposit.
                xrTableCell36.Text = $"{model.Invoice.DepositPeriodPercent.ToString("n2")}{Resources.OfPercent}";

                if (model.Invoice.DepositAmount != model.Invoice.MaxDeposit)
                {
                    xrTableCell36.Text += model.Invoice.TotalAmount.ToString("n2");
                }
                else
                {
                    xrTableCell36.Text += model.Invoice.BudgetPostPrice.ToString("n2");
                }
            }

            if (model.WithResume)
            {
                // A BudgetSum of zero yields 0 and so avoids dividing by zero. For example, a
                // BudgetSum of 2000 and a TotalAmount of 500 give 25.
                var percent = model.BudgetSum == 0 ? 0 : (model.Invoice.TotalAmount / model.BudgetSum) * 100;

                lblResume.Text = string.Format(
                    Resources.InvoiceSummaryText,
                    model.BudgetSum,
                    model.Invoice.TotalAmount,
                    percent);
            }

            // When the prepayment is zero, the label keeps whatever text InitializeComponent
            // applied.
            if (model.Invoice.PrepaymentAmount != 0)
            {
                lblPrepayment.Text = string.Format(
                    Resources.OutgoingInvoicePrepaymentText,
                    model.Invoice.PrepaymentAmount,
                    model.Invoice.PrepaymentPeriodAmount,
                    model.Invoice.PrepaymentRemainedAmount);
            }

            if (string.IsNullOrEmpty(model.Invoice.GeneralNotes))
            {
                xrLabel10.Visible = false;
                // The invoice notes label moves into the general notes slot, so no empty gap is
                // left. If the invoice notes are also empty, the next check hides this label too.
                xrLabel2.Location = xrLabel10.Location;
            }

            if (string.IsNullOrEmpty(model.Invoice.InvoiceNotes))
            {
                xrLabel2.Visible = false;
            }

            // Replaces the type-only source set in InitializeComponent with the model instance.
            objectDataSource1.DataSource = model;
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
        /// Designer-style setup. Positions, sizes and static texts come from
        /// LocalizedComponentResourceManager. The tables, the data source and the report are
        /// wrapped in BeginInit/EndInit, and the Detail band breaks the page before every entry
        /// except the first.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrInvoiceFront2));
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            Detail = new DetailBand();
            xrLabel2 = new XRLabel();
            xrPanel2 = new XRPanel();
            xrLabel3 = new XRLabel();
            xrLabel40 = new XRLabel();
            xrLabel7 = new XRLabel();
            xrPanel3 = new XRPanel();
            xrLabel5 = new XRLabel();
            xrLabel41 = new XRLabel();
            xrLabel8 = new XRLabel();
            xrLabel9 = new XRLabel();
            xrTable1 = new XRTable();
            xrTableRow5 = new XRTableRow();
            xrTableCell17 = new XRTableCell();
            cellSumHead = new XRTableCell();
            xrTableRow19 = new XRTableRow();
            xrTableCell31 = new XRTableCell();
            cellSum = new XRTableCell();
            xrTableRow21 = new XRTableRow();
            xrTableCell26 = new XRTableCell();
            cellSumPrev = new XRTableCell();
            xrTableRow16 = new XRTableRow();
            xrTableCell65 = new XRTableCell();
            cellSumPeriod = new XRTableCell();
            xrLine1 = new XRLine();
            xrLine2 = new XRLine();
            xrLine3 = new XRLine();
            xrLine4 = new XRLine();
            xrLine5 = new XRLine();
            xrTable2 = new XRTable();
            xrTableRow14 = new XRTableRow();
            xrTableCell2 = new XRTableCell();
            cellDepositHead = new XRTableCell();
            xrTableRow8 = new XRTableRow();
            xrTableCell36 = new XRTableCell();
            cellDeposit = new XRTableCell();
            xrTableRow9 = new XRTableRow();
            xrTableCell42 = new XRTableCell();
            cellDepositPrev = new XRTableCell();
            xrTableRow4 = new XRTableRow();
            xrTableCell40 = new XRTableCell();
            cellDepositPeriod = new XRTableCell();
            xrTable3 = new XRTable();
            xrTableRow6 = new XRTableRow();
            xrTableCell3 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            xrTable4 = new XRTable();
            xrTableRow18 = new XRTableRow();
            xrTableCell16 = new XRTableCell();
            cellAfterDeposit = new XRTableCell();
            xrTableRow15 = new XRTableRow();
            xrTableCell70 = new XRTableCell();
            cellVat = new XRTableCell();
            xrLabel10 = new XRLabel();
            lblResume = new XRLabel();
            lblPrepayment = new XRLabel();
            xrPictureBox1 = new XRPictureBox();
            xrLabel4 = new XRLabel();
            xrLabel1 = new XRLabel();
            objectDataSource1 = new ObjectDataSource(components);
            ((ISupportInitialize)xrTable1).BeginInit();
            ((ISupportInitialize)xrTable2).BeginInit();
            ((ISupportInitialize)xrTable3).BeginInit();
            ((ISupportInitialize)xrTable4).BeginInit();
            ((ISupportInitialize)objectDataSource1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            //
            // TopMargin
            //
            resources.ApplyResources(TopMargin, "TopMargin");
            TopMargin.Name = "TopMargin";
            //
            // BottomMargin
            //
            resources.ApplyResources(BottomMargin, "BottomMargin");
            BottomMargin.Name = "BottomMargin";
            //
            // Detail
            //
            Detail.Controls.AddRange(new XRControl[]
            {
                xrLabel2, xrPanel2, xrPanel3, xrLabel9, xrTable1, xrLine1, xrLine2, xrLine3, xrLine4, xrLine5,
                xrTable2, xrTable3, xrTable4, xrLabel10, lblResume, lblPrepayment, xrPictureBox1, xrLabel4, xrLabel1
            });
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
            Detail.StylePriority.UseFont = false;
            //
            // xrLabel2
            //
            xrLabel2.Borders = BorderSide.All;
            xrLabel2.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[InvoiceNotes]") });
            xrLabel2.KeepTogether = true;
            resources.ApplyResources(xrLabel2, "xrLabel2");
            xrLabel2.Multiline = true;
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.StylePriority.UseBorders = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            //
            // xrPanel2
            //
            xrPanel2.Borders = BorderSide.All;
            xrPanel2.Controls.AddRange(new XRControl[] { xrLabel3, xrLabel40, xrLabel7 });
            resources.ApplyResources(xrPanel2, "xrPanel2");
            xrPanel2.Name = "xrPanel2";
            xrPanel2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrPanel2.SnapLinePadding = new PaddingInfo(5, 5, 5, 5, 100F);
            //
            // xrLabel3
            //
            xrLabel3.Borders = BorderSide.None;
            xrLabel3.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[InvoiceAddress]") });
            resources.ApplyResources(xrLabel3, "xrLabel3");
            xrLabel3.Multiline = true;
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.StylePriority.UseBorders = false;
            //
            // xrLabel40
            //
            xrLabel40.Borders = BorderSide.None;
            resources.ApplyResources(xrLabel40, "xrLabel40");
            xrLabel40.Name = "xrLabel40";
            xrLabel40.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel40.StylePriority.UseBorders = false;
            xrLabel40.StylePriority.UseTextAlignment = false;
            //
            // xrLabel7
            //
            xrLabel7.Borders = BorderSide.None;
            xrLabel7.CanGrow = false;
            xrLabel7.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[InvoiceContactPersonName]") });
            resources.ApplyResources(xrLabel7, "xrLabel7");
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.StylePriority.UseTextAlignment = false;
            //
            // xrPanel3
            //
            xrPanel3.Borders = BorderSide.All;
            xrPanel3.Controls.AddRange(new XRControl[] { xrLabel5, xrLabel41, xrLabel8 });
            resources.ApplyResources(xrPanel3, "xrPanel3");
            xrPanel3.Name = "xrPanel3";
            xrPanel3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrPanel3.SnapLinePadding = new PaddingInfo(5, 5, 5, 5, 100F);
            //
            // xrLabel5
            //
            xrLabel5.Borders = BorderSide.None;
            xrLabel5.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[InvoiceCheckAddress]") });
            resources.ApplyResources(xrLabel5, "xrLabel5");
            xrLabel5.Multiline = true;
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.StylePriority.UseBorders = false;
            //
            // xrLabel41
            //
            xrLabel41.Borders = BorderSide.None;
            resources.ApplyResources(xrLabel41, "xrLabel41");
            xrLabel41.Name = "xrLabel41";
            xrLabel41.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel41.StylePriority.UseBorders = false;
            xrLabel41.StylePriority.UseTextAlignment = false;
            //
            // xrLabel8
            //
            xrLabel8.Borders = BorderSide.None;
            xrLabel8.CanGrow = false;
            xrLabel8.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[InvoiceCheckContactPersonName]") });
            resources.ApplyResources(xrLabel8, "xrLabel8");
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.StylePriority.UseTextAlignment = false;
            //
            // xrLabel9
            //
            xrLabel9.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[SequenceNr]") });
            resources.ApplyResources(xrLabel9, "xrLabel9");
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            //
            // xrTable1
            //
            resources.ApplyResources(xrTable1, "xrTable1");
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable1.Rows.AddRange(new[] { xrTableRow5, xrTableRow19, xrTableRow21, xrTableRow16 });
            xrTable1.StylePriority.UseFont = false;
            //
            // xrTableRow5
            //
            xrTableRow5.Cells.AddRange(new[] { xrTableCell17, cellSumHead });
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow5, "xrTableRow5");
            //
            // xrTableCell17
            //
            xrTableCell17.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[InvoiceDate]") });
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.Padding = new PaddingInfo(11, 2, 0, 0, 100F);
            xrTableCell17.StylePriority.UsePadding = false;
            xrTableCell17.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell17, "xrTableCell17");
            //
            // cellSumHead
            //
            cellSumHead.Name = "cellSumHead";
            cellSumHead.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            resources.ApplyResources(cellSumHead, "cellSumHead");
            //
            // xrTableRow19
            //
            xrTableRow19.Cells.AddRange(new[] { xrTableCell31, cellSum });
            xrTableRow19.Name = "xrTableRow19";
            xrTableRow19.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow19, "xrTableRow19");
            //
            // xrTableCell31
            //
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.Padding = new PaddingInfo(11, 2, 0, 0, 100F);
            xrTableCell31.StylePriority.UsePadding = false;
            xrTableCell31.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell31, "xrTableCell31");
            //
            // cellSum
            //
            cellSum.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[TotalAmount]") });
            cellSum.Name = "cellSum";
            cellSum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            cellSum.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellSum, "cellSum");
            //
            // xrTableRow21
            //
            xrTableRow21.Cells.AddRange(new[] { xrTableCell26, cellSumPrev });
            xrTableRow21.Name = "xrTableRow21";
            xrTableRow21.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow21, "xrTableRow21");
            //
            // xrTableCell26
            //
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell26.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell26, "xrTableCell26");
            //
            // cellSumPrev
            //
            cellSumPrev.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[PreviousAmount]") });
            cellSumPrev.Name = "cellSumPrev";
            cellSumPrev.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            cellSumPrev.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellSumPrev, "cellSumPrev");
            //
            // xrTableRow16
            //
            xrTableRow16.Cells.AddRange(new[] { xrTableCell65, cellSumPeriod });
            xrTableRow16.Name = "xrTableRow16";
            xrTableRow16.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow16, "xrTableRow16");
            //
            // xrTableCell65
            //
            xrTableCell65.Name = "xrTableCell65";
            xrTableCell65.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell65.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell65, "xrTableCell65");
            //
            // cellSumPeriod
            //
            cellSumPeriod.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[PeriodAmount]") });
            cellSumPeriod.Name = "cellSumPeriod";
            cellSumPeriod.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            cellSumPeriod.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellSumPeriod, "cellSumPeriod");
            //
            // xrLine1
            //
            xrLine1.BorderWidth = 0F;
            xrLine1.LineWidth = 2F;
            resources.ApplyResources(xrLine1, "xrLine1");
            xrLine1.Name = "xrLine1";
            xrLine1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            //
            // xrLine2
            //
            xrLine2.BorderWidth = 0F;
            xrLine2.LineWidth = 2F;
            resources.ApplyResources(xrLine2, "xrLine2");
            xrLine2.Name = "xrLine2";
            xrLine2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            //
            // xrLine3
            //
            xrLine3.BorderWidth = 0F;
            xrLine3.LineWidth = 2F;
            resources.ApplyResources(xrLine3, "xrLine3");
            xrLine3.Name = "xrLine3";
            xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            //
            // xrLine4
            //
            xrLine4.BorderWidth = 0F;
            xrLine4.LineWidth = 2F;
            resources.ApplyResources(xrLine4, "xrLine4");
            xrLine4.Name = "xrLine4";
            xrLine4.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            //
            // xrLine5
            //
            xrLine5.BorderWidth = 0F;
            xrLine5.LineWidth = 2F;
            resources.ApplyResources(xrLine5, "xrLine5");
            xrLine5.Name = "xrLine5";
            xrLine5.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            //
            // xrTable2
            //
            resources.ApplyResources(xrTable2, "xrTable2");
            xrTable2.Name = "xrTable2";
            xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable2.Rows.AddRange(new[] { xrTableRow14, xrTableRow8, xrTableRow9, xrTableRow4 });
            xrTable2.StylePriority.UseFont = false;
            //
            // xrTableRow14
            //
            xrTableRow14.Cells.AddRange(new[] { xrTableCell2, cellDepositHead });
            xrTableRow14.Name = "xrTableRow14";
            xrTableRow14.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow14, "xrTableRow14");
            //
            // xrTableCell2
            //
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new PaddingInfo(11, 2, 0, 0, 100F);
            xrTableCell2.StylePriority.UsePadding = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell2, "xrTableCell2");
            //
            // cellDepositHead
            //
            cellDepositHead.Name = "cellDepositHead";
            cellDepositHead.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            resources.ApplyResources(cellDepositHead, "cellDepositHead");
            //
            // xrTableRow8
            //
            xrTableRow8.Cells.AddRange(new[] { xrTableCell36, cellDeposit });
            xrTableRow8.Name = "xrTableRow8";
            xrTableRow8.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow8, "xrTableRow8");
            //
            // xrTableCell36
            //
            xrTableCell36.Name = "xrTableCell36";
            xrTableCell36.Padding = new PaddingInfo(10, 2, 0, 0, 100F);
            xrTableCell36.StylePriority.UsePadding = false;
            xrTableCell36.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell36, "xrTableCell36");
            //
            // cellDeposit
            //
            cellDeposit.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[DepositAmount]") });
            cellDeposit.Name = "cellDeposit";
            cellDeposit.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            cellDeposit.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellDeposit, "cellDeposit");
            //
            // xrTableRow9
            //
            xrTableRow9.Cells.AddRange(new[] { xrTableCell42, cellDepositPrev });
            xrTableRow9.Name = "xrTableRow9";
            xrTableRow9.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow9, "xrTableRow9");
            //
            // xrTableCell42
            //
            xrTableCell42.Name = "xrTableCell42";
            xrTableCell42.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell42.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell42, "xrTableCell42");
            //
            // cellDepositPrev
            //
            cellDepositPrev.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[DepositPreviousAmount]") });
            cellDepositPrev.Name = "cellDepositPrev";
            cellDepositPrev.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            cellDepositPrev.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellDepositPrev, "cellDepositPrev");
            //
            // xrTableRow4
            //
            xrTableRow4.Cells.AddRange(new[] { xrTableCell40, cellDepositPeriod });
            xrTableRow4.Name = "xrTableRow4";
            xrTableRow4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableRow4.StylePriority.UsePadding = false;
            resources.ApplyResources(xrTableRow4, "xrTableRow4");
            //
            // xrTableCell40
            //
            xrTableCell40.Name = "xrTableCell40";
            xrTableCell40.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            xrTableCell40.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell40, "xrTableCell40");
            //
            // cellDepositPeriod
            //
            cellDepositPeriod.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[DepositPeriodAmount]") });
            cellDepositPeriod.Name = "cellDepositPeriod";
            cellDepositPeriod.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            cellDepositPeriod.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellDepositPeriod, "cellDepositPeriod");
            //
            // xrTable3
            //
            resources.ApplyResources(xrTable3, "xrTable3");
            xrTable3.Name = "xrTable3";
            xrTable3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable3.Rows.AddRange(new[] { xrTableRow6 });
            xrTable3.StylePriority.UseFont = false;
            //
            // xrTableRow6
            //
            xrTableRow6.Cells.AddRange(new[] { xrTableCell3, xrTableCell8 });
            xrTableRow6.Name = "xrTableRow6";
            xrTableRow6.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow6, "xrTableRow6");
            //
            // xrTableCell3
            //
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new PaddingInfo(11, 2, 0, 0, 100F);
            xrTableCell3.StylePriority.UsePadding = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell3, "xrTableCell3");
            //
            // xrTableCell8
            //
            xrTableCell8.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[AmountTaxIncluded]") });
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell8.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell8, "xrTableCell8");
            //
            // xrTable4
            //
            resources.ApplyResources(xrTable4, "xrTable4");
            xrTable4.Name = "xrTable4";
            xrTable4.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable4.Rows.AddRange(new[] { xrTableRow18, xrTableRow15 });
            xrTable4.StylePriority.UseFont = false;
            //
            // xrTableRow18
            //
            xrTableRow18.Cells.AddRange(new[] { xrTableCell16, cellAfterDeposit });
            xrTableRow18.Name = "xrTableRow18";
            xrTableRow18.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow18, "xrTableRow18");
            //
            // xrTableCell16
            //
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.Padding = new PaddingInfo(11, 2, 0, 0, 100F);
            xrTableCell16.StylePriority.UsePadding = false;
            xrTableCell16.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell16, "xrTableCell16");
            //
            // cellAfterDeposit
            //
            cellAfterDeposit.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[AfterDepositAmount]") });
            cellAfterDeposit.Name = "cellAfterDeposit";
            cellAfterDeposit.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            cellAfterDeposit.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellAfterDeposit, "cellAfterDeposit");
            //
            // xrTableRow15
            //
            xrTableRow15.Cells.AddRange(new[] { xrTableCell70, cellVat });
            xrTableRow15.Name = "xrTableRow15";
            xrTableRow15.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            resources.ApplyResources(xrTableRow15, "xrTableRow15");
            //
            // xrTableCell70
            //
            xrTableCell70.Name = "xrTableCell70";
            xrTableCell70.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell70.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrTableCell70, "xrTableCell70");
            //
            // cellVat
            //
            cellVat.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[VatAmount]") });
            cellVat.Name = "cellVat";
            cellVat.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            cellVat.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(cellVat, "cellVat");
            //
            // xrLabel10
            //
            xrLabel10.Borders = BorderSide.All;
            xrLabel10.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Invoice].[GeneralNotes]") });
            xrLabel10.KeepTogether = true;
            resources.ApplyResources(xrLabel10, "xrLabel10");
            xrLabel10.Multiline = true;
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.StylePriority.UseBorders = false;
            xrLabel10.StylePriority.UseTextAlignment = false;
            //
            // lblResume
            //
            resources.ApplyResources(lblResume, "lblResume");
            lblResume.Name = "lblResume";
            lblResume.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblResume.StylePriority.UseTextAlignment = false;
            //
            // lblPrepayment
            //
            resources.ApplyResources(lblPrepayment, "lblPrepayment");
            lblPrepayment.Name = "lblPrepayment";
            lblPrepayment.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblPrepayment.StylePriority.UseTextAlignment = false;
            //
            // xrPictureBox1
            //
            xrPictureBox1.Borders = BorderSide.None;
            xrPictureBox1.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "ImageSource", "[Company].[Logo]") });
            resources.ApplyResources(xrPictureBox1, "xrPictureBox1");
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrPictureBox1.Sizing = ImageSizeMode.Squeeze;
            //
            // xrLabel4
            //
            resources.ApplyResources(xrLabel4, "xrLabel4");
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            //
            // xrLabel1
            //
            xrLabel1.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", "[Project].[NumberCustomerNumberName]") });
            resources.ApplyResources(xrLabel1, "xrLabel1");
            xrLabel1.Multiline = true;
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            //
            // objectDataSource1
            //
            objectDataSource1.DataSource = typeof(OutgoingInvoiceReport);
            objectDataSource1.Name = "objectDataSource1";
            //
            // XrInvoiceFront2
            //
            Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail });
            ComponentStorage.AddRange(new IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            resources.ApplyResources(this, "$this");
            Version = "23.1";
            ((ISupportInitialize)xrTable1).EndInit();
            ((ISupportInitialize)xrTable2).EndInit();
            ((ISupportInitialize)xrTable3).EndInit();
            ((ISupportInitialize)xrTable4).EndInit();
            ((ISupportInitialize)objectDataSource1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
