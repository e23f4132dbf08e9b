/*
 * Builds a printable report from an AdditionReport model. InitializeComponent lays out two tables
 * and a heading label, and their cells pull values through expression bindings such as
 * [Addition].[WorkerName]. Init then trims that layout to fit the given model. It blanks the
 * static text of cells whose condition does not hold, removes the bindings from bound cells that
 * would otherwise refill at print time, and hides the warning row. Only after those changes does
 * Init give the model instance to the object data source, which serves as the report's DataSource.
 */
#nullable disable
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8416
{
    [Localization("7ae9c309-9d6a-4a86-840d-66c48e9ce6c5")]
    public class Deviation : XtraReport
    {
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private global::DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private global::DevExpress.XtraReports.UI.XRTable xrTable1;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        /// <summary>
        /// The report's data source. It is created inside components, so disposing components also
        /// disposes it. It holds typeof(AdditionReport) after InitializeComponent and the actual
        /// model after Init.
        /// </summary>
        private global::DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcAddition;
        private global::DevExpress.XtraReports.UI.XRRichText xrRichText1;
        private global::DevExpress.XtraReports.UI.XRTable xrTable3;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow17;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow18;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow19;
        private global::DevExpress.XtraReports.UI.XRTableCell cellDeviation;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow20;
        private global::DevExpress.XtraReports.UI.XRTableCell cellDelay;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow21;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow22;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow24;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow25;
        private global::DevExpress.XtraReports.UI.XRTableCell cellPriceText;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow26;
        private global::DevExpress.XtraReports.UI.XRTableCell cellPriceChange;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow27;
        private global::DevExpress.XtraReports.UI.XRTableCell cellDeadlineText;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow28;
        private global::DevExpress.XtraReports.UI.XRTableCell cellBasicCostText;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow29;
        private global::DevExpress.XtraReports.UI.XRTableCell cellCostText;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow30;
        private global::DevExpress.XtraReports.UI.XRTableCell cellUnitPriceText;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow31;
        private global::DevExpress.XtraReports.UI.XRTableCell cellUnknownText;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell27;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell28;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell29;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private global::DevExpress.XtraReports.UI.XRTableCell cellDeadlineText1;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private global::DevExpress.XtraReports.UI.XRTableCell cellDeadlineText2;
        /// <summary>
        /// A whole table row whose cell contains xrLabel5 and xrLabel7. Init hides the row rather
        /// than clearing text, because the labels are child controls and have no text of the cell
        /// to clear.
        /// </summary>
        private global::DevExpress.XtraReports.UI.XRTableRow rowIsWarned;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private global::DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private global::DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private global::DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private global::DevExpress.XtraReports.UI.XRTableCell xrTableCell22;

        /// <summary>
        /// The order matters: InitializeComponent creates every control that Init touches, so
        /// swapping the two calls would dereference null fields.
        /// </summary>
        public Deviation(AdditionReport model)
        {
            this.InitializeComponent();
            this.Init(model);
        }

        private void Init(AdditionReport model)
        {
            // At most one of these two paragraphs survives: cellDeviation for Revision, cellDelay
            // for UnforeseenCircumstances. Any other reason blanks both.
            if (model.Addition.AdditionReason != AdditionReason.Revision)
            {
                // Every cell cleared in Init is marked CanShrink in InitializeComponent, so an
                // emptied cell can collapse instead of leaving blank space.
                this.cellDeviation.Text = (string)null;
            }

            if (model.Addition.AdditionReason != AdditionReason.UnforeseenCircumstances)
            {
                this.cellDelay.Text = (string)null;
            }

            if (!model.Addition.IsPriceChanged)
            {
                this.cellPriceText.Text = (string)null;
                // Setting Text to null is not enough for cellPriceChange. Its expression binding
                // runs at BeforePrint and would write AdditionPriceChangeName back, so both
                // binding collections are emptied as well.
                this.cellPriceChange.DataBindings.Clear();
                this.cellPriceChange.ExpressionBindings.Clear();
            }

            if (!model.Addition.IsCostChanged)
            {
                this.cellCostText.Text = (string)null;
            }

            if (!model.Addition.IsBasisCostChanged)
            {
                this.cellBasicCostText.Text = (string)null;
            }

            // An unchanged deadline empties the static heading cell and strips the bindings from
            // both bound detail cells, the delay reason and OfferActualPeriod.
            if (!model.Addition.IsDeadlineChanged)
            {
                this.cellDeadlineText.Text = (string)null;
                this.cellDeadlineText1.DataBindings.Clear();
                this.cellDeadlineText1.ExpressionBindings.Clear();
                this.cellDeadlineText2.DataBindings.Clear();
                this.cellDeadlineText2.ExpressionBindings.Clear();
            }
            // This is checked independently of IsDeadlineChanged. For example, if the deadline
            // changed but OfferActualPeriod is null or empty, cellDeadlineText and
            // cellDeadlineText1 still print while cellDeadlineText2 loses its binding. When both
            // conditions hold, the clears simply run twice on already empty collections.
            if (string.IsNullOrEmpty(model.Addition.OfferActualPeriod))
            {
                this.cellDeadlineText2.DataBindings.Clear();
                this.cellDeadlineText2.ExpressionBindings.Clear();
            }

            if (!model.Addition.IsUnitPriceChanged)
            {
                this.cellUnitPriceText.Text = (string)null;
            }

            if (!model.Addition.IsUnknownChanged)
            {
                this.cellUnknownText.Text = (string)null;
            }

            if (!model.Addition.IsWarned)
            {
                this.rowIsWarned.Visible = false;
            }

            // This is assigned last and replaces the design-time type set in InitializeComponent.
            // The expression bindings left in place resolve paths such as
            // [Addition].[DescriptionRtf] against this instance when the report prints.
            this.bindSrcAddition.DataSource = (object)model;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container first, which owns bindSrcAddition, and then hands over to
            // base.Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and nests xrTable3, xrLabel1 and xrTable1 in the Detail band.
        /// xrTable3 holds 24 rows and xrTable1 holds 4 two-cell rows. Each control then receives
        /// localized resources keyed by its name. The BeginInit/EndInit calls bracket all the
        /// property setting so that initialization completes as one step. The Detail band starts a
        /// new page before each entry except the first. The data source gets only the
        /// AdditionReport type here, which gives the bindings a schema until Init supplies a real
        /// object.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer)new Container();
            ComponentResourceManager b = new LocalizedComponentResourceManager(typeof(Deviation));
            Detail = new DetailBand();
            xrTable3 = new global::DevExpress.XtraReports.UI.XRTable();
            xrTableRow17 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell18 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow18 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell19 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow19 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellDeviation = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow20 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellDelay = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow21 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell20 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow22 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell21 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrRichText1 = new global::DevExpress.XtraReports.UI.XRRichText();
            xrTableRow24 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell23 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow25 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellPriceText = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow26 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellPriceChange = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow27 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellDeadlineText = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow10 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellDeadlineText1 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow11 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellDeadlineText2 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow28 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellBasicCostText = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow29 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellCostText = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow30 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellUnitPriceText = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow31 = new global::DevExpress.XtraReports.UI.XRTableRow();
            cellUnknownText = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow5 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell24 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow6 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell9 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow7 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell25 = new global::DevExpress.XtraReports.UI.XRTableCell();
            rowIsWarned = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell12 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrLabel5 = new global::DevExpress.XtraReports.UI.XRLabel();
            xrLabel7 = new global::DevExpress.XtraReports.UI.XRLabel();
            xrTableRow8 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell11 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell26 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell10 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow9 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell27 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell28 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell29 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow12 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell13 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell14 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell15 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow13 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell16 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell17 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell22 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTable1 = new global::DevExpress.XtraReports.UI.XRTable();
            xrTableRow1 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell1 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell2 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow2 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell3 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell4 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow3 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell5 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell6 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow4 = new global::DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell7 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell8 = new global::DevExpress.XtraReports.UI.XRTableCell();
            xrLabel1 = new global::DevExpress.XtraReports.UI.XRLabel();
            bindSrcAddition = new global::DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            ((ISupportInitialize)xrTable3).BeginInit();
            ((ISupportInitialize)xrRichText1).BeginInit();
            ((ISupportInitialize)xrTable1).BeginInit();
            ((ISupportInitialize)this.bindSrcAddition).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            ((global::DevExpress.XtraReports.UI.XRControl)this.Detail).Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
                this.xrTable3,
                this.xrTable1,
                this.xrLabel1});
            b.ApplyResources((object)this.Detail, "Detail");
            ((global::DevExpress.XtraReports.UI.XRControl)this.Detail).Name = "Detail";
            ((global::DevExpress.XtraReports.UI.XRControl)this.Detail).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.Band)this.Detail).PageBreak = global::DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            b.ApplyResources((object)xrTable3, "xrTable3");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTable3).Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
                this.xrTableRow17,
                this.xrTableRow18,
                this.xrTableRow19,
                this.xrTableRow20,
                this.xrTableRow21,
                this.xrTableRow22,
                this.xrTableRow24,
                this.xrTableRow25,
                this.xrTableRow26,
                this.xrTableRow27,
                this.xrTableRow10,
                this.xrTableRow11,
                this.xrTableRow28,
                this.xrTableRow29,
                this.xrTableRow30,
                this.xrTableRow31,
                this.xrTableRow5,
                this.xrTableRow6,
                this.xrTableRow7,
                this.rowIsWarned,
                this.xrTableRow8,
                this.xrTableRow9,
                this.xrTableRow12,
                this.xrTableRow13});
            xrTableRow17.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell18});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow17).Name = "xrTableRow17";
            b.ApplyResources((object)xrTableRow17, "xrTableRow17");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell18).Borders = global::DevExpress.XtraPrinting.BorderSide.Top;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell18).BorderWidth = 2f;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell18).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeNameUpper]")});
            b.ApplyResources((object)this.xrTableCell18, "xrTableCell18");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell18).Name = "xrTableCell18";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell18).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell18).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell18).StylePriority.UseBorderWidth = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell18).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell18).StylePriority.UsePadding = false;
            xrTableRow18.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell19});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow18).Name = "xrTableRow18";
            b.ApplyResources((object)xrTableRow18, "xrTableRow18");
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell19).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionReasonName]")});
            b.ApplyResources((object)this.xrTableCell19, "xrTableCell19");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell19).Name = "xrTableCell19";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell19).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 5, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell19).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell19).StylePriority.UsePadding = false;
            xrTableRow19.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellDeviation});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow19).Name = "xrTableRow19";
            b.ApplyResources((object)xrTableRow19, "xrTableRow19");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeviation).CanShrink = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeviation).Name = "cellDeviation";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeviation).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeviation).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellDeviation, "cellDeviation");
            xrTableRow20.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellDelay});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow20).Name = "xrTableRow20";
            b.ApplyResources((object)xrTableRow20, "xrTableRow20");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDelay).CanShrink = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDelay).Name = "cellDelay";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDelay).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDelay).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellDelay, "cellDelay");
            xrTableRow21.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell20});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow21).Name = "xrTableRow21";
            b.ApplyResources((object)xrTableRow21, "xrTableRow21");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell20).Borders = global::DevExpress.XtraPrinting.BorderSide.Top;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell20).BorderWidth = 2f;
            b.ApplyResources((object)this.xrTableCell20, "xrTableCell20");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell20).Name = "xrTableCell20";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell20).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell20).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell20).StylePriority.UseBorderWidth = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell20).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell20).StylePriority.UsePadding = false;
            xrTableRow22.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell21});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow22).KeepTogether = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow22).Name = "xrTableRow22";
            b.ApplyResources((object)xrTableRow22, "xrTableRow22");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell21).Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell21).Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
                xrRichText1});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell21).Name = "xrTableCell21";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell21).StylePriority.UseBorders = false;
            b.ApplyResources((object)xrTableCell21, "xrTableCell21");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrRichText1).Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrRichText1).ExpressionBindings).AddRange(new ExpressionBinding[] {
              new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Rtf", "[Addition].[DescriptionRtf]")});
            b.ApplyResources((object)this.xrRichText1, "xrRichText1");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrRichText1).Name = "xrRichText1";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrRichText1).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(5, 5, 2, 2, 100.0f);
            this.xrRichText1.SerializableRtfString = b.GetString("xrRichText1.SerializableRtfString");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrRichText1).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrRichText1).StylePriority.UsePadding = false;
            xrTableRow24.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell23});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow24).Name = "xrTableRow24";
            b.ApplyResources((object)xrTableRow24, "xrTableRow24");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell23).Borders = global::DevExpress.XtraPrinting.BorderSide.Top;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell23).BorderWidth = 1f;
            b.ApplyResources((object)this.xrTableCell23, "xrTableCell23");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell23).Name = "xrTableCell23";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell23).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell23).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell23).StylePriority.UseBorderWidth = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell23).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell23).StylePriority.UsePadding = false;
            xrTableRow25.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellPriceText});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow25).Name = "xrTableRow25";
            b.ApplyResources((object)xrTableRow25, "xrTableRow25");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellPriceText).CanShrink = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellPriceText).Name = "cellPriceText";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellPriceText).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellPriceText).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellPriceText, "cellPriceText");
            xrTableRow26.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellPriceChange});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow26).Name = "xrTableRow26";
            b.ApplyResources((object)xrTableRow26, "xrTableRow26");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellPriceChange).CanShrink = true;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.cellPriceChange).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionPriceChangeName]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellPriceChange).Name = "cellPriceChange";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellPriceChange).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(30, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellPriceChange).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellPriceChange, "cellPriceChange");
            xrTableRow27.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellDeadlineText});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow27).Name = "xrTableRow27";
            b.ApplyResources((object)xrTableRow27, "xrTableRow27");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText).CanShrink = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText).Name = "cellDeadlineText";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellDeadlineText, "cellDeadlineText");
            xrTableRow10.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellDeadlineText1});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow10).Name = "xrTableRow10";
            b.ApplyResources((object)xrTableRow10, "xrTableRow10");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText1).CanShrink = true;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText1).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[DeadlineDelayReason]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText1).Name = "cellDeadlineText1";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText1).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(30, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText1).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellDeadlineText1, "cellDeadlineText1");
            xrTableRow11.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellDeadlineText2});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow11).Name = "xrTableRow11";
            b.ApplyResources((object)xrTableRow11, "xrTableRow11");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText2).CanShrink = true;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText2).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[OfferActualPeriod]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText2).Name = "cellDeadlineText2";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText2).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(30, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellDeadlineText2).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellDeadlineText2, "cellDeadlineText2");
            xrTableRow28.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellBasicCostText});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow28).Name = "xrTableRow28";
            b.ApplyResources((object)xrTableRow28, "xrTableRow28");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellBasicCostText).CanShrink = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellBasicCostText).Name = "cellBasicCostText";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellBasicCostText).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellBasicCostText).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellBasicCostText, "cellBasicCostText");
            xrTableRow29.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellCostText});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow29).Name = "xrTableRow29";
            b.ApplyResources((object)xrTableRow29, "xrTableRow29");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellCostText).CanShrink = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellCostText).Name = "cellCostText";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellCostText).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellCostText).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellCostText, "cellCostText");
            xrTableRow30.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellUnitPriceText});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow30).Name = "xrTableRow30";
            b.ApplyResources((object)xrTableRow30, "xrTableRow30");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellUnitPriceText).CanShrink = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellUnitPriceText).Name = "cellUnitPriceText";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellUnitPriceText).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellUnitPriceText).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellUnitPriceText, "cellUnitPriceText");
            xrTableRow31.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                cellUnknownText});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow31).Name = "xrTableRow31";
            b.ApplyResources((object)xrTableRow31, "xrTableRow31");
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellUnknownText).CanShrink = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellUnknownText).Name = "cellUnknownText";
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellUnknownText).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.cellUnknownText).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.cellUnknownText, "cellUnknownText");
            xrTableRow5.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell24});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow5).Name = "xrTableRow5";
            b.ApplyResources((object)xrTableRow5, "xrTableRow5");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell24).Borders = global::DevExpress.XtraPrinting.BorderSide.Top;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell24).BorderWidth = 2f;
            b.ApplyResources((object)this.xrTableCell24, "xrTableCell24");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell24).Name = "xrTableCell24";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell24).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell24).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell24).StylePriority.UseBorderWidth = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell24).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell24).StylePriority.UsePadding = false;
            xrTableRow6.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell9});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow6).Name = "xrTableRow6";
            b.ApplyResources((object)xrTableRow6, "xrTableRow6");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell9).CanShrink = true;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell9).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionCostSpecificationName]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell9).Name = "xrTableCell9";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell9).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 10, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell9).StylePriority.UsePadding = false;
            b.ApplyResources((object)this.xrTableCell9, "xrTableCell9");
            xrTableRow7.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell25});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow7).Name = "xrTableRow7";
            b.ApplyResources((object)xrTableRow7, "xrTableRow7");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell25).Borders = global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell25).BorderWidth = 2f;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell25).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[AnswerDeadlineDate]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell25).Name = "xrTableCell25";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell25).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell25).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell25).StylePriority.UseBorderWidth = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell25).StylePriority.UsePadding = false;
            b.ApplyResources((object)xrTableCell25, "xrTableCell25");
            rowIsWarned.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell12});
            ((global::DevExpress.XtraReports.UI.XRControl)this.rowIsWarned).Name = "rowIsWarned";
            b.ApplyResources((object)rowIsWarned, "rowIsWarned");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell12).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell12).BorderWidth = 2f;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell12).Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
                xrLabel5,
                xrLabel7});
            ((global::DevExpress.XtraReports.UI.XRLabel)this.xrTableCell12).Multiline = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell12).Name = "xrTableCell12";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell12).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell12).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell12).StylePriority.UseBorderWidth = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell12).StylePriority.UsePadding = false;
            b.ApplyResources((object)xrTableCell12, "xrTableCell12");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel5).Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            b.ApplyResources((object)xrLabel5, "xrLabel5");
            xrLabel5.Multiline = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel5).Name = "xrLabel5";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel5).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 5, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel5).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel5).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel5).StylePriority.UsePadding = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel7).Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            b.ApplyResources((object)xrLabel7, "xrLabel7");
            xrLabel7.Multiline = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel7).Name = "xrLabel7";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel7).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel7).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel7).StylePriority.UsePadding = false;
            xrTableRow8.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell11,
                xrTableCell26,
                xrTableCell10});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow8).Name = "xrTableRow8";
            b.ApplyResources((object)xrTableRow8, "xrTableRow8");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell11).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell11).Name = "xrTableCell11";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell11).StylePriority.UseBorders = false;
            b.ApplyResources((object)xrTableCell11, "xrTableCell11");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell26).Name = "xrTableCell26";
            b.ApplyResources((object)xrTableCell26, "xrTableCell26");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell10).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell10).Name = "xrTableCell10";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell10).StylePriority.UseBorders = false;
            b.ApplyResources((object)xrTableCell10, "xrTableCell10");
            xrTableRow9.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell27,
                xrTableCell28,
                xrTableCell29});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow9).Name = "xrTableRow9";
            b.ApplyResources((object)xrTableRow9, "xrTableRow9");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell27).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            b.ApplyResources((object)xrTableCell27, "xrTableCell27");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell27).Name = "xrTableCell27";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell27).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell27).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell27).StylePriority.UseTextAlignment = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell28).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell28).Name = "xrTableCell28";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell28).StylePriority.UseBorders = false;
            b.ApplyResources((object)xrTableCell28, "xrTableCell28");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell29).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            b.ApplyResources((object)xrTableCell29, "xrTableCell29");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell29).Name = "xrTableCell29";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell29).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell29).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell29).StylePriority.UseTextAlignment = false;
            xrTableRow12.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell13,
                xrTableCell14,
                xrTableCell15});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow12).Name = "xrTableRow12";
            b.ApplyResources((object)xrTableRow12, "xrTableRow12");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell13).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            b.ApplyResources((object)xrTableCell13, "xrTableCell13");
            ((global::DevExpress.XtraReports.UI.XRLabel)this.xrTableCell13).Multiline = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell13).Name = "xrTableCell13";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell13).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell13).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell13).StylePriority.UseTextAlignment = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell14).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.UI.XRLabel)this.xrTableCell14).Multiline = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell14).Name = "xrTableCell14";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell14).StylePriority.UseBorders = false;
            b.ApplyResources((object)xrTableCell14, "xrTableCell14");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell15).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            b.ApplyResources((object)xrTableCell15, "xrTableCell15");
            ((global::DevExpress.XtraReports.UI.XRLabel)this.xrTableCell15).Multiline = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell15).Name = "xrTableCell15";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell15).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell15).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell15).StylePriority.UseTextAlignment = false;
            xrTableRow13.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell16,
                xrTableCell17,
                xrTableCell22});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow13).Name = "xrTableRow13";
            b.ApplyResources((object)xrTableRow13, "xrTableRow13");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell16).Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            b.ApplyResources((object)xrTableCell16, "xrTableCell16");
            ((global::DevExpress.XtraReports.UI.XRLabel)this.xrTableCell16).Multiline = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell16).Name = "xrTableCell16";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell16).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell16).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell16).StylePriority.UseTextAlignment = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell17).Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            b.ApplyResources((object)xrTableCell17, "xrTableCell17");
            ((global::DevExpress.XtraReports.UI.XRLabel)this.xrTableCell17).Multiline = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell17).Name = "xrTableCell17";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell17).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell17).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell17).StylePriority.UseTextAlignment = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell22).Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            b.ApplyResources((object)xrTableCell22, "xrTableCell22");
            ((global::DevExpress.XtraReports.UI.XRLabel)this.xrTableCell22).Multiline = true;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell22).Name = "xrTableCell22";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell22).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell22).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell22).StylePriority.UseTextAlignment = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTable1).Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            b.ApplyResources((object)xrTable1, "xrTable1");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTable1).Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
                xrTableRow1,
                xrTableRow2,
                xrTableRow3,
                xrTableRow4});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTable1).StylePriority.UseBorders = false;
            xrTableRow1.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell1,
                xrTableCell2});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow1).Name = "xrTableRow1";
            b.ApplyResources((object)xrTableRow1, "xrTableRow1");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell1).Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell1).Name = "xrTableCell1";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell1).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell1).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell1).StylePriority.UsePadding = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell1).StylePriority.UseTextAlignment = false;
            b.ApplyResources((object)xrTableCell1, "xrTableCell1");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell2).Borders = global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell2).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerName]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell2).Name = "xrTableCell2";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell2).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell2).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell2).StylePriority.UsePadding = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell2).StylePriority.UseTextAlignment = false;
            b.ApplyResources((object)xrTableCell2, "xrTableCell2");
            xrTableRow2.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell3,
                xrTableCell4});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow2).Name = "xrTableRow2";
            b.ApplyResources((object)xrTableRow2, "xrTableRow2");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell3).Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell3).Name = "xrTableCell3";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell3).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell3).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell3).StylePriority.UsePadding = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell3).StylePriority.UseTextAlignment = false;
            b.ApplyResources((object)xrTableCell3, "xrTableCell3");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell4).Borders = global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell4).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Project].[Name]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell4).Name = "xrTableCell4";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell4).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell4).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell4).StylePriority.UsePadding = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell4).StylePriority.UseTextAlignment = false;
            b.ApplyResources((object)xrTableCell4, "xrTableCell4");
            xrTableRow3.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell5,
                xrTableCell6});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow3).Name = "xrTableRow3";
            b.ApplyResources((object)xrTableRow3, "xrTableRow3");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell5).Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell5).Name = "xrTableCell5";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell5).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell5).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell5).StylePriority.UsePadding = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell5).StylePriority.UseTextAlignment = false;
            b.ApplyResources((object)xrTableCell5, "xrTableCell5");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell6).Borders = global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell6).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[WorkerName]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell6).Name = "xrTableCell6";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell6).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell6).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell6).StylePriority.UsePadding = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell6).StylePriority.UseTextAlignment = false;
            b.ApplyResources((object)xrTableCell6, "xrTableCell6");
            xrTableRow4.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
                xrTableCell7,
                xrTableCell8});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableRow4).Name = "xrTableRow4";
            b.ApplyResources((object)xrTableRow4, "xrTableRow4");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell7).Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell7).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeNameUpper]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell7).Name = "xrTableCell7";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell7).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell7).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell7).StylePriority.UsePadding = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell7).StylePriority.UseTextAlignment = false;
            b.ApplyResources((object)xrTableCell7, "xrTableCell7");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell8).Borders = global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell8).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Name]")});
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell8).Name = "xrTableCell8";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell8).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell8).StylePriority.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell8).StylePriority.UsePadding = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrTableCell8).StylePriority.UseTextAlignment = false;
            b.ApplyResources((object)xrTableCell8, "xrTableCell8");
            ((global::DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<ExpressionBinding>)((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel1).ExpressionBindings).AddRange(new ExpressionBinding[] {
                new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeNameUpper]")});
            b.ApplyResources((object)xrLabel1, "xrLabel1");
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel1).Name = "xrLabel1";
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel1).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100.0f);
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel1).StylePriority.UseFont = false;
            ((global::DevExpress.XtraReports.UI.XRControl)this.xrLabel1).StylePriority.UseTextAlignment = false;
            this.bindSrcAddition.DataSource = (object)typeof(AdditionReport);
            ((global::DevExpress.DataAccess.DataComponentBase)this.bindSrcAddition).Name = "bindSrcAddition";
            b.ApplyResources((object)TopMargin, "TopMargin");
            ((global::DevExpress.XtraReports.UI.XRControl)this.TopMargin).Name = "TopMargin";
            ((global::DevExpress.XtraReports.UI.XRControl)this.TopMargin).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100.0f);
            b.ApplyResources((object)BottomMargin, "BottomMargin");
            ((global::DevExpress.XtraReports.UI.XRControl)this.BottomMargin).Name = "BottomMargin";
            ((global::DevExpress.XtraReports.UI.XRControl)this.BottomMargin).Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100.0f);
            base.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
                Detail,
                TopMargin,
                BottomMargin});
            base.DataSource = (object)bindSrcAddition;
            b.ApplyResources((object)this, "$this");
            base.Version = "24.1";
            ((ISupportInitialize)xrTable3).EndInit();
            ((ISupportInitialize)xrRichText1).EndInit();
            ((ISupportInitialize)xrTable1).EndInit();
            ((ISupportInitialize)this.bindSrcAddition).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
