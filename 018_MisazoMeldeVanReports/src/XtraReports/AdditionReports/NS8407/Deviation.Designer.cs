using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8407;

public partial class Deviation
{
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(Deviation));
        this.Detail = new DetailBand();
        this.xrTable3 = new XRTable();
        this.xrTableRow17 = new XRTableRow();
        this.xrTableCell18 = new XRTableCell();
        this.xrTableRow18 = new XRTableRow();
        this.xrTableCell19 = new XRTableCell();
        this.xrTableRow19 = new XRTableRow();
        this.cellDeviation = new XRTableCell();
        this.xrTableRow20 = new XRTableRow();
        this.cellDelay = new XRTableCell();
        this.xrTableRow10 = new XRTableRow();
        this.cellWarning1 = new XRTableCell();
        this.xrTableRow11 = new XRTableRow();
        this.cellWarning2 = new XRTableCell();
        this.xrTableRow21 = new XRTableRow();
        this.xrTableCell20 = new XRTableCell();
        this.xrTableRow22 = new XRTableRow();
        this.xrTableCell21 = new XRTableCell();
        this.xrRichText1 = new XRRichText();
        this.xrTableRow24 = new XRTableRow();
        this.xrTableCell23 = new XRTableCell();
        this.xrTableRow25 = new XRTableRow();
        this.cellPriceText = new XRTableCell();
        this.xrTableRow26 = new XRTableRow();
        this.cellPriceChange = new XRTableCell();
        this.xrTableRow27 = new XRTableRow();
        this.cellDeadlineText = new XRTableCell();
        this.xrTableRow13 = new XRTableRow();
        this.cellDeadlineText1 = new XRTableCell();
        this.xrTableRow12 = new XRTableRow();
        this.cellDeadlineText2 = new XRTableCell();
        this.xrTableRow28 = new XRTableRow();
        this.cellBasicCostText = new XRTableCell();
        this.xrTableRow29 = new XRTableRow();
        this.cellCostText = new XRTableCell();
        this.xrTableRow30 = new XRTableRow();
        this.cellUnitPriceText = new XRTableCell();
        this.xrTableRow31 = new XRTableRow();
        this.cellUnknownText = new XRTableCell();
        this.xrTableRow5 = new XRTableRow();
        this.xrTableCell24 = new XRTableCell();
        this.xrTableRow6 = new XRTableRow();
        this.xrTableCell9 = new XRTableCell();
        this.xrTableRow7 = new XRTableRow();
        this.xrTableCell25 = new XRTableCell();
        this.rowIsWarned = new XRTableRow();
        this.xrTableCell12 = new XRTableCell();
        this.xrLabel5 = new XRLabel();
        this.xrLabel7 = new XRLabel();
        this.xrTableRow8 = new XRTableRow();
        this.xrTableCell11 = new XRTableCell();
        this.xrTableCell26 = new XRTableCell();
        this.xrTableCell10 = new XRTableCell();
        this.xrTableRow9 = new XRTableRow();
        this.xrTableCell27 = new XRTableCell();
        this.xrTableCell28 = new XRTableCell();
        this.xrTableCell29 = new XRTableCell();
        this.xrTableRow14 = new XRTableRow();
        this.xrTableCell13 = new XRTableCell();
        this.xrTableCell14 = new XRTableCell();
        this.xrTableCell15 = new XRTableCell();
        this.xrTableRow15 = new XRTableRow();
        this.xrTableCell16 = new XRTableCell();
        this.xrTableCell17 = new XRTableCell();
        this.xrTableCell22 = new XRTableCell();
        this.xrTable1 = new XRTable();
        this.xrTableRow1 = new XRTableRow();
        this.xrTableCell1 = new XRTableCell();
        this.xrTableCell2 = new XRTableCell();
        this.xrTableRow2 = new XRTableRow();
        this.xrTableCell3 = new XRTableCell();
        this.xrTableCell4 = new XRTableCell();
        this.xrTableRow3 = new XRTableRow();
        this.xrTableCell5 = new XRTableCell();
        this.xrTableCell6 = new XRTableCell();
        this.xrTableRow4 = new XRTableRow();
        this.xrTableCell7 = new XRTableCell();
        this.xrTableCell8 = new XRTableCell();
        this.xrLabel1 = new XRLabel();
        this.bindSrcAddition = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
        this.TopMargin = new TopMarginBand();
        this.BottomMargin = new BottomMarginBand();
        ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.xrRichText1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcAddition)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        //
        // Detail
        //
        this.Detail.Controls.AddRange(new XRControl[] {
            this.xrTable3,
            this.xrTable1,
            this.xrLabel1});
        resources.ApplyResources(this.Detail, "Detail");
        this.Detail.Name = "Detail";
        this.Detail.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
        this.Detail.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
        //
        // xrTable3
        //
        resources.ApplyResources(this.xrTable3, "xrTable3");
        this.xrTable3.Name = "xrTable3";
        this.xrTable3.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow17,
            this.xrTableRow18,
            this.xrTableRow19,
            this.xrTableRow20,
            this.xrTableRow10,
            this.xrTableRow11,
            this.xrTableRow21,
            this.xrTableRow22,
            this.xrTableRow24,
            this.xrTableRow25,
            this.xrTableRow26,
            this.xrTableRow27,
            this.xrTableRow13,
            this.xrTableRow12,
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
            this.xrTableRow14,
            this.xrTableRow15});
        //
        // xrTableRow17
        //
        this.xrTableRow17.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell18});
        this.xrTableRow17.Name = "xrTableRow17";
        resources.ApplyResources(this.xrTableRow17, "xrTableRow17");
        //
        // xrTableCell18
        //
        this.xrTableCell18.Borders = BorderSide.Top;
        this.xrTableCell18.BorderWidth = 2F;
        this.xrTableCell18.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeNameUpper]")});
        resources.ApplyResources(this.xrTableCell18, "xrTableCell18");
        this.xrTableCell18.Name = "xrTableCell18";
        this.xrTableCell18.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        this.xrTableCell18.StylePriority.UseBorders = false;
        this.xrTableCell18.StylePriority.UseBorderWidth = false;
        this.xrTableCell18.StylePriority.UseFont = false;
        this.xrTableCell18.StylePriority.UsePadding = false;
        //
        // xrTableRow18
        //
        this.xrTableRow18.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell19});
        this.xrTableRow18.Name = "xrTableRow18";
        resources.ApplyResources(this.xrTableRow18, "xrTableRow18");
        //
        // xrTableCell19
        //
        this.xrTableCell19.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionReasonName]")});
        resources.ApplyResources(this.xrTableCell19, "xrTableCell19");
        this.xrTableCell19.Name = "xrTableCell19";
        this.xrTableCell19.Padding = new PaddingInfo(10F, 0F, 5F, 5F, 100F);
        this.xrTableCell19.StylePriority.UseFont = false;
        this.xrTableCell19.StylePriority.UsePadding = false;
        //
        // xrTableRow19
        //
        this.xrTableRow19.Cells.AddRange(new XRTableCell[] {
            this.cellDeviation});
        this.xrTableRow19.Name = "xrTableRow19";
        resources.ApplyResources(this.xrTableRow19, "xrTableRow19");
        //
        // cellDeviation
        //
        this.cellDeviation.CanShrink = true;
        this.cellDeviation.Name = "cellDeviation";
        this.cellDeviation.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellDeviation.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellDeviation, "cellDeviation");
        //
        // xrTableRow20
        //
        this.xrTableRow20.Cells.AddRange(new XRTableCell[] {
            this.cellDelay});
        this.xrTableRow20.Name = "xrTableRow20";
        resources.ApplyResources(this.xrTableRow20, "xrTableRow20");
        //
        // cellDelay
        //
        this.cellDelay.CanShrink = true;
        this.cellDelay.Name = "cellDelay";
        this.cellDelay.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellDelay.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellDelay, "cellDelay");
        //
        // xrTableRow10
        //
        this.xrTableRow10.Cells.AddRange(new XRTableCell[] {
            this.cellWarning1});
        this.xrTableRow10.Name = "xrTableRow10";
        resources.ApplyResources(this.xrTableRow10, "xrTableRow10");
        //
        // cellWarning1
        //
        this.cellWarning1.CanShrink = true;
        this.cellWarning1.Name = "cellWarning1";
        this.cellWarning1.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellWarning1.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellWarning1, "cellWarning1");
        //
        // xrTableRow11
        //
        this.xrTableRow11.Cells.AddRange(new XRTableCell[] {
            this.cellWarning2});
        this.xrTableRow11.Name = "xrTableRow11";
        resources.ApplyResources(this.xrTableRow11, "xrTableRow11");
        //
        // cellWarning2
        //
        this.cellWarning2.CanShrink = true;
        this.cellWarning2.Name = "cellWarning2";
        this.cellWarning2.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellWarning2.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellWarning2, "cellWarning2");
        //
        // xrTableRow21
        //
        this.xrTableRow21.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell20});
        this.xrTableRow21.Name = "xrTableRow21";
        resources.ApplyResources(this.xrTableRow21, "xrTableRow21");
        //
        // xrTableCell20
        //
        this.xrTableCell20.Borders = BorderSide.Top;
        this.xrTableCell20.BorderWidth = 2F;
        resources.ApplyResources(this.xrTableCell20, "xrTableCell20");
        this.xrTableCell20.Name = "xrTableCell20";
        this.xrTableCell20.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        this.xrTableCell20.StylePriority.UseBorders = false;
        this.xrTableCell20.StylePriority.UseBorderWidth = false;
        this.xrTableCell20.StylePriority.UseFont = false;
        this.xrTableCell20.StylePriority.UsePadding = false;
        //
        // xrTableRow22
        //
        this.xrTableRow22.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell21});
        this.xrTableRow22.KeepTogether = false;
        this.xrTableRow22.Name = "xrTableRow22";
        resources.ApplyResources(this.xrTableRow22, "xrTableRow22");
        //
        // xrTableCell21
        //
        this.xrTableCell21.Borders = BorderSide.All;
        this.xrTableCell21.Controls.AddRange(new XRControl[] {
            this.xrRichText1});
        this.xrTableCell21.Name = "xrTableCell21";
        this.xrTableCell21.StylePriority.UseBorders = false;
        resources.ApplyResources(this.xrTableCell21, "xrTableCell21");
        //
        // xrRichText1
        //
        this.xrRichText1.Borders = BorderSide.None;
        this.xrRichText1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Rtf", "[Addition].[DescriptionRtf]")});
        resources.ApplyResources(this.xrRichText1, "xrRichText1");
        this.xrRichText1.Name = "xrRichText1";
        this.xrRichText1.Padding = new PaddingInfo(5F, 5F, 2F, 2F, 100F);
        this.xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
        this.xrRichText1.StylePriority.UseBorders = false;
        this.xrRichText1.StylePriority.UsePadding = false;
        //
        // xrTableRow24
        //
        this.xrTableRow24.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell23});
        this.xrTableRow24.Name = "xrTableRow24";
        resources.ApplyResources(this.xrTableRow24, "xrTableRow24");
        //
        // xrTableCell23
        //
        this.xrTableCell23.Borders = BorderSide.Top;
        this.xrTableCell23.BorderWidth = 1F;
        resources.ApplyResources(this.xrTableCell23, "xrTableCell23");
        this.xrTableCell23.Name = "xrTableCell23";
        this.xrTableCell23.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        this.xrTableCell23.StylePriority.UseBorders = false;
        this.xrTableCell23.StylePriority.UseBorderWidth = false;
        this.xrTableCell23.StylePriority.UseFont = false;
        this.xrTableCell23.StylePriority.UsePadding = false;
        //
        // xrTableRow25
        //
        this.xrTableRow25.Cells.AddRange(new XRTableCell[] {
            this.cellPriceText});
        this.xrTableRow25.Name = "xrTableRow25";
        resources.ApplyResources(this.xrTableRow25, "xrTableRow25");
        //
        // cellPriceText
        //
        this.cellPriceText.CanShrink = true;
        this.cellPriceText.Name = "cellPriceText";
        this.cellPriceText.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellPriceText.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellPriceText, "cellPriceText");
        //
        // xrTableRow26
        //
        this.xrTableRow26.Cells.AddRange(new XRTableCell[] {
            this.cellPriceChange});
        this.xrTableRow26.Name = "xrTableRow26";
        resources.ApplyResources(this.xrTableRow26, "xrTableRow26");
        //
        // cellPriceChange
        //
        this.cellPriceChange.CanShrink = true;
        this.cellPriceChange.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionPriceChangeName]")});
        this.cellPriceChange.Name = "cellPriceChange";
        this.cellPriceChange.Padding = new PaddingInfo(30F, 0F, 0F, 10F, 100F);
        this.cellPriceChange.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellPriceChange, "cellPriceChange");
        //
        // xrTableRow27
        //
        this.xrTableRow27.Cells.AddRange(new XRTableCell[] {
            this.cellDeadlineText});
        this.xrTableRow27.Name = "xrTableRow27";
        resources.ApplyResources(this.xrTableRow27, "xrTableRow27");
        //
        // cellDeadlineText
        //
        this.cellDeadlineText.CanShrink = true;
        this.cellDeadlineText.Name = "cellDeadlineText";
        this.cellDeadlineText.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellDeadlineText.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellDeadlineText, "cellDeadlineText");
        //
        // xrTableRow13
        //
        this.xrTableRow13.Cells.AddRange(new XRTableCell[] {
            this.cellDeadlineText1});
        this.xrTableRow13.Name = "xrTableRow13";
        resources.ApplyResources(this.xrTableRow13, "xrTableRow13");
        //
        // cellDeadlineText1
        //
        this.cellDeadlineText1.CanShrink = true;
        this.cellDeadlineText1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[DeadlineDelayReason]")});
        this.cellDeadlineText1.Name = "cellDeadlineText1";
        this.cellDeadlineText1.Padding = new PaddingInfo(30F, 0F, 0F, 10F, 100F);
        this.cellDeadlineText1.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellDeadlineText1, "cellDeadlineText1");
        //
        // xrTableRow12
        //
        this.xrTableRow12.Cells.AddRange(new XRTableCell[] {
            this.cellDeadlineText2});
        this.xrTableRow12.Name = "xrTableRow12";
        resources.ApplyResources(this.xrTableRow12, "xrTableRow12");
        //
        // cellDeadlineText2
        //
        this.cellDeadlineText2.CanShrink = true;
        this.cellDeadlineText2.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[OfferActualPeriod]")});
        this.cellDeadlineText2.Name = "cellDeadlineText2";
        this.cellDeadlineText2.Padding = new PaddingInfo(30F, 0F, 0F, 10F, 100F);
        this.cellDeadlineText2.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellDeadlineText2, "cellDeadlineText2");
        //
        // xrTableRow28
        //
        this.xrTableRow28.Cells.AddRange(new XRTableCell[] {
            this.cellBasicCostText});
        this.xrTableRow28.Name = "xrTableRow28";
        resources.ApplyResources(this.xrTableRow28, "xrTableRow28");
        //
        // cellBasicCostText
        //
        this.cellBasicCostText.CanShrink = true;
        this.cellBasicCostText.Name = "cellBasicCostText";
        this.cellBasicCostText.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellBasicCostText.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellBasicCostText, "cellBasicCostText");
        //
        // xrTableRow29
        //
        this.xrTableRow29.Cells.AddRange(new XRTableCell[] {
            this.cellCostText});
        this.xrTableRow29.Name = "xrTableRow29";
        resources.ApplyResources(this.xrTableRow29, "xrTableRow29");
        //
        // cellCostText
        //
        this.cellCostText.CanShrink = true;
        this.cellCostText.Name = "cellCostText";
        this.cellCostText.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellCostText.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellCostText, "cellCostText");
        //
        // xrTableRow30
        //
        this.xrTableRow30.Cells.AddRange(new XRTableCell[] {
            this.cellUnitPriceText});
        this.xrTableRow30.Name = "xrTableRow30";
        resources.ApplyResources(this.xrTableRow30, "xrTableRow30");
        //
        // cellUnitPriceText
        //
        this.cellUnitPriceText.CanShrink = true;
        this.cellUnitPriceText.Name = "cellUnitPriceText";
        this.cellUnitPriceText.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellUnitPriceText.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellUnitPriceText, "cellUnitPriceText");
        //
        // xrTableRow31
        //
        this.xrTableRow31.Cells.AddRange(new XRTableCell[] {
            this.cellUnknownText});
        this.xrTableRow31.Name = "xrTableRow31";
        resources.ApplyResources(this.xrTableRow31, "xrTableRow31");
        //
        // cellUnknownText
        //
        this.cellUnknownText.CanShrink = true;
        this.cellUnknownText.Name = "cellUnknownText";
        this.cellUnknownText.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.cellUnknownText.StylePriority.UsePadding = false;
        resources.ApplyResources(this.cellUnknownText, "cellUnknownText");
        //
        // xrTableRow5
        //
        this.xrTableRow5.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell24});
        this.xrTableRow5.Name = "xrTableRow5";
        resources.ApplyResources(this.xrTableRow5, "xrTableRow5");
        //
        // xrTableCell24
        //
        this.xrTableCell24.Borders = BorderSide.Top;
        this.xrTableCell24.BorderWidth = 2F;
        resources.ApplyResources(this.xrTableCell24, "xrTableCell24");
        this.xrTableCell24.Name = "xrTableCell24";
        this.xrTableCell24.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        this.xrTableCell24.StylePriority.UseBorders = false;
        this.xrTableCell24.StylePriority.UseBorderWidth = false;
        this.xrTableCell24.StylePriority.UseFont = false;
        this.xrTableCell24.StylePriority.UsePadding = false;
        //
        // xrTableRow6
        //
        this.xrTableRow6.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell9});
        this.xrTableRow6.Name = "xrTableRow6";
        resources.ApplyResources(this.xrTableRow6, "xrTableRow6");
        //
        // xrTableCell9
        //
        this.xrTableCell9.CanShrink = true;
        this.xrTableCell9.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionCostSpecificationName]")});
        this.xrTableCell9.Name = "xrTableCell9";
        this.xrTableCell9.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        this.xrTableCell9.StylePriority.UsePadding = false;
        resources.ApplyResources(this.xrTableCell9, "xrTableCell9");
        //
        // xrTableRow7
        //
        this.xrTableRow7.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell25});
        this.xrTableRow7.Name = "xrTableRow7";
        resources.ApplyResources(this.xrTableRow7, "xrTableRow7");
        //
        // xrTableCell25
        //
        this.xrTableCell25.Borders = BorderSide.Top | BorderSide.Bottom;
        this.xrTableCell25.BorderWidth = 2F;
        this.xrTableCell25.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[AnswerDeadlineDate]")});
        this.xrTableCell25.Name = "xrTableCell25";
        this.xrTableCell25.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        this.xrTableCell25.StylePriority.UseBorders = false;
        this.xrTableCell25.StylePriority.UseBorderWidth = false;
        this.xrTableCell25.StylePriority.UsePadding = false;
        resources.ApplyResources(this.xrTableCell25, "xrTableCell25");
        //
        // rowIsWarned
        //
        this.rowIsWarned.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell12});
        this.rowIsWarned.Name = "rowIsWarned";
        resources.ApplyResources(this.rowIsWarned, "rowIsWarned");
        //
        // xrTableCell12
        //
        this.xrTableCell12.Borders = BorderSide.Bottom;
        this.xrTableCell12.BorderWidth = 2F;
        this.xrTableCell12.Controls.AddRange(new XRControl[] {
            this.xrLabel5,
            this.xrLabel7});
        this.xrTableCell12.Multiline = true;
        this.xrTableCell12.Name = "xrTableCell12";
        this.xrTableCell12.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        this.xrTableCell12.StylePriority.UseBorders = false;
        this.xrTableCell12.StylePriority.UseBorderWidth = false;
        this.xrTableCell12.StylePriority.UsePadding = false;
        resources.ApplyResources(this.xrTableCell12, "xrTableCell12");
        //
        // xrLabel5
        //
        this.xrLabel5.Borders = BorderSide.None;
        resources.ApplyResources(this.xrLabel5, "xrLabel5");
        this.xrLabel5.Multiline = true;
        this.xrLabel5.Name = "xrLabel5";
        this.xrLabel5.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        this.xrLabel5.StylePriority.UseBorders = false;
        this.xrLabel5.StylePriority.UseFont = false;
        this.xrLabel5.StylePriority.UsePadding = false;
        //
        // xrLabel7
        //
        this.xrLabel7.Borders = BorderSide.None;
        resources.ApplyResources(this.xrLabel7, "xrLabel7");
        this.xrLabel7.Multiline = true;
        this.xrLabel7.Name = "xrLabel7";
        this.xrLabel7.Padding = new PaddingInfo(10F, 0F, 0F, 0F, 100F);
        this.xrLabel7.StylePriority.UseBorders = false;
        this.xrLabel7.StylePriority.UsePadding = false;
        //
        // xrTableRow8
        //
        this.xrTableRow8.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell11,
            this.xrTableCell26,
            this.xrTableCell10});
        this.xrTableRow8.Name = "xrTableRow8";
        resources.ApplyResources(this.xrTableRow8, "xrTableRow8");
        //
        // xrTableCell11
        //
        this.xrTableCell11.Borders = BorderSide.Bottom;
        this.xrTableCell11.Name = "xrTableCell11";
        this.xrTableCell11.StylePriority.UseBorders = false;
        resources.ApplyResources(this.xrTableCell11, "xrTableCell11");
        //
        // xrTableCell26
        //
        this.xrTableCell26.Name = "xrTableCell26";
        resources.ApplyResources(this.xrTableCell26, "xrTableCell26");
        //
        // xrTableCell10
        //
        this.xrTableCell10.Borders = BorderSide.Bottom;
        this.xrTableCell10.Name = "xrTableCell10";
        this.xrTableCell10.StylePriority.UseBorders = false;
        resources.ApplyResources(this.xrTableCell10, "xrTableCell10");
        //
        // xrTableRow9
        //
        this.xrTableRow9.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell27,
            this.xrTableCell28,
            this.xrTableCell29});
        this.xrTableRow9.Name = "xrTableRow9";
        resources.ApplyResources(this.xrTableRow9, "xrTableRow9");
        //
        // xrTableCell27
        //
        this.xrTableCell27.Borders = BorderSide.Bottom;
        resources.ApplyResources(this.xrTableCell27, "xrTableCell27");
        this.xrTableCell27.Name = "xrTableCell27";
        this.xrTableCell27.StylePriority.UseBorders = false;
        this.xrTableCell27.StylePriority.UseFont = false;
        this.xrTableCell27.StylePriority.UseTextAlignment = false;
        //
        // xrTableCell28
        //
        this.xrTableCell28.Borders = BorderSide.Bottom;
        this.xrTableCell28.Name = "xrTableCell28";
        this.xrTableCell28.StylePriority.UseBorders = false;
        resources.ApplyResources(this.xrTableCell28, "xrTableCell28");
        //
        // xrTableCell29
        //
        this.xrTableCell29.Borders = BorderSide.Bottom;
        resources.ApplyResources(this.xrTableCell29, "xrTableCell29");
        this.xrTableCell29.Name = "xrTableCell29";
        this.xrTableCell29.StylePriority.UseBorders = false;
        this.xrTableCell29.StylePriority.UseFont = false;
        this.xrTableCell29.StylePriority.UseTextAlignment = false;
        //
        // xrTableRow14
        //
        this.xrTableRow14.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell13,
            this.xrTableCell14,
            this.xrTableCell15});
        this.xrTableRow14.Name = "xrTableRow14";
        resources.ApplyResources(this.xrTableRow14, "xrTableRow14");
        //
        // xrTableCell13
        //
        this.xrTableCell13.Borders = BorderSide.Bottom;
        resources.ApplyResources(this.xrTableCell13, "xrTableCell13");
        this.xrTableCell13.Multiline = true;
        this.xrTableCell13.Name = "xrTableCell13";
        this.xrTableCell13.StylePriority.UseBorders = false;
        this.xrTableCell13.StylePriority.UseFont = false;
        this.xrTableCell13.StylePriority.UseTextAlignment = false;
        //
        // xrTableCell14
        //
        this.xrTableCell14.Borders = BorderSide.Bottom;
        this.xrTableCell14.Multiline = true;
        this.xrTableCell14.Name = "xrTableCell14";
        this.xrTableCell14.StylePriority.UseBorders = false;
        resources.ApplyResources(this.xrTableCell14, "xrTableCell14");
        //
        // xrTableCell15
        //
        this.xrTableCell15.Borders = BorderSide.Bottom;
        resources.ApplyResources(this.xrTableCell15, "xrTableCell15");
        this.xrTableCell15.Multiline = true;
        this.xrTableCell15.Name = "xrTableCell15";
        this.xrTableCell15.StylePriority.UseBorders = false;
        this.xrTableCell15.StylePriority.UseFont = false;
        this.xrTableCell15.StylePriority.UseTextAlignment = false;
        //
        // xrTableRow15
        //
        this.xrTableRow15.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell16,
            this.xrTableCell17,
            this.xrTableCell22});
        this.xrTableRow15.Name = "xrTableRow15";
        resources.ApplyResources(this.xrTableRow15, "xrTableRow15");
        //
        // xrTableCell16
        //
        resources.ApplyResources(this.xrTableCell16, "xrTableCell16");
        this.xrTableCell16.Multiline = true;
        this.xrTableCell16.Name = "xrTableCell16";
        this.xrTableCell16.StylePriority.UseFont = false;
        this.xrTableCell16.StylePriority.UseTextAlignment = false;
        //
        // xrTableCell17
        //
        resources.ApplyResources(this.xrTableCell17, "xrTableCell17");
        this.xrTableCell17.Multiline = true;
        this.xrTableCell17.Name = "xrTableCell17";
        this.xrTableCell17.StylePriority.UseFont = false;
        this.xrTableCell17.StylePriority.UseTextAlignment = false;
        //
        // xrTableCell22
        //
        resources.ApplyResources(this.xrTableCell22, "xrTableCell22");
        this.xrTableCell22.Multiline = true;
        this.xrTableCell22.Name = "xrTableCell22";
        this.xrTableCell22.StylePriority.UseFont = false;
        this.xrTableCell22.StylePriority.UseTextAlignment = false;
        //
        // xrTable1
        //
        this.xrTable1.Borders = BorderSide.None;
        resources.ApplyResources(this.xrTable1, "xrTable1");
        this.xrTable1.Name = "xrTable1";
        this.xrTable1.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4});
        this.xrTable1.StylePriority.UseBorders = false;
        //
        // xrTableRow1
        //
        this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2});
        this.xrTableRow1.Name = "xrTableRow1";
        resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
        //
        // xrTableCell1
        //
        this.xrTableCell1.Borders = BorderSide.All;
        this.xrTableCell1.Name = "xrTableCell1";
        this.xrTableCell1.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        this.xrTableCell1.StylePriority.UseBorders = false;
        this.xrTableCell1.StylePriority.UsePadding = false;
        this.xrTableCell1.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(this.xrTableCell1, "xrTableCell1");
        //
        // xrTableCell2
        //
        this.xrTableCell2.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
        this.xrTableCell2.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[CustomerName]")});
        this.xrTableCell2.Name = "xrTableCell2";
        this.xrTableCell2.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        this.xrTableCell2.StylePriority.UseBorders = false;
        this.xrTableCell2.StylePriority.UsePadding = false;
        this.xrTableCell2.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
        //
        // xrTableRow2
        //
        this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell3,
            this.xrTableCell4});
        this.xrTableRow2.Name = "xrTableRow2";
        resources.ApplyResources(this.xrTableRow2, "xrTableRow2");
        //
        // xrTableCell3
        //
        this.xrTableCell3.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        this.xrTableCell3.Name = "xrTableCell3";
        this.xrTableCell3.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        this.xrTableCell3.StylePriority.UseBorders = false;
        this.xrTableCell3.StylePriority.UsePadding = false;
        this.xrTableCell3.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
        //
        // xrTableCell4
        //
        this.xrTableCell4.Borders = BorderSide.Right | BorderSide.Bottom;
        this.xrTableCell4.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Project].[Name]")});
        this.xrTableCell4.Name = "xrTableCell4";
        this.xrTableCell4.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        this.xrTableCell4.StylePriority.UseBorders = false;
        this.xrTableCell4.StylePriority.UsePadding = false;
        this.xrTableCell4.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(this.xrTableCell4, "xrTableCell4");
        //
        // xrTableRow3
        //
        this.xrTableRow3.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell5,
            this.xrTableCell6});
        this.xrTableRow3.Name = "xrTableRow3";
        resources.ApplyResources(this.xrTableRow3, "xrTableRow3");
        //
        // xrTableCell5
        //
        this.xrTableCell5.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        this.xrTableCell5.Name = "xrTableCell5";
        this.xrTableCell5.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        this.xrTableCell5.StylePriority.UseBorders = false;
        this.xrTableCell5.StylePriority.UsePadding = false;
        this.xrTableCell5.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(this.xrTableCell5, "xrTableCell5");
        //
        // xrTableCell6
        //
        this.xrTableCell6.Borders = BorderSide.Right | BorderSide.Bottom;
        this.xrTableCell6.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[WorkerName]")});
        this.xrTableCell6.Name = "xrTableCell6";
        this.xrTableCell6.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        this.xrTableCell6.StylePriority.UseBorders = false;
        this.xrTableCell6.StylePriority.UsePadding = false;
        this.xrTableCell6.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(this.xrTableCell6, "xrTableCell6");
        //
        // xrTableRow4
        //
        this.xrTableRow4.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell7,
            this.xrTableCell8});
        this.xrTableRow4.Name = "xrTableRow4";
        resources.ApplyResources(this.xrTableRow4, "xrTableRow4");
        //
        // xrTableCell7
        //
        this.xrTableCell7.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        this.xrTableCell7.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeNameUpper]")});
        this.xrTableCell7.Name = "xrTableCell7";
        this.xrTableCell7.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        this.xrTableCell7.StylePriority.UseBorders = false;
        this.xrTableCell7.StylePriority.UsePadding = false;
        this.xrTableCell7.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(this.xrTableCell7, "xrTableCell7");
        //
        // xrTableCell8
        //
        this.xrTableCell8.Borders = BorderSide.Right | BorderSide.Bottom;
        this.xrTableCell8.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Name]")});
        this.xrTableCell8.Name = "xrTableCell8";
        this.xrTableCell8.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        this.xrTableCell8.StylePriority.UseBorders = false;
        this.xrTableCell8.StylePriority.UsePadding = false;
        this.xrTableCell8.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(this.xrTableCell8, "xrTableCell8");
        //
        // xrLabel1
        //
        this.xrLabel1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeNameUpper]")});
        resources.ApplyResources(this.xrLabel1, "xrLabel1");
        this.xrLabel1.Name = "xrLabel1";
        this.xrLabel1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        this.xrLabel1.StylePriority.UseFont = false;
        this.xrLabel1.StylePriority.UseTextAlignment = false;
        //
        // bindSrcAddition
        //
        this.bindSrcAddition.DataSource = typeof(Misazo.MeldeVan.Application.Reports.Models.AdditionReport);
        this.bindSrcAddition.Name = "bindSrcAddition";
        //
        // TopMargin
        //
        resources.ApplyResources(this.TopMargin, "TopMargin");
        this.TopMargin.Name = "TopMargin";
        this.TopMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
        //
        // BottomMargin
        //
        resources.ApplyResources(this.BottomMargin, "BottomMargin");
        this.BottomMargin.Name = "BottomMargin";
        this.BottomMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
        //
        // Deviation
        //
        this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
        this.DataSource = this.bindSrcAddition;
        resources.ApplyResources(this, "$this");
        this.Version = "24.1";
        ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.xrRichText1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcAddition)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }

    private DetailBand Detail;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private XRLabel xrLabel1;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTableCell xrTableCell2;
    private XRTableRow xrTableRow2;
    private XRTableCell xrTableCell3;
    private XRTableCell xrTableCell4;
    private XRTableRow xrTableRow3;
    private XRTableCell xrTableCell5;
    private XRTableCell xrTableCell6;
    private XRTableRow xrTableRow4;
    private XRTableCell xrTableCell7;
    private XRTableCell xrTableCell8;
    private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcAddition;
    private XRRichText xrRichText1;
    private XRTable xrTable3;
    private XRTableRow xrTableRow17;
    private XRTableCell xrTableCell18;
    private XRTableRow xrTableRow18;
    private XRTableCell xrTableCell19;
    private XRTableRow xrTableRow19;
    private XRTableCell cellDeviation;
    private XRTableRow xrTableRow20;
    private XRTableCell cellDelay;
    private XRTableRow xrTableRow21;
    private XRTableCell xrTableCell20;
    private XRTableRow xrTableRow22;
    private XRTableCell xrTableCell21;
    private XRTableRow xrTableRow24;
    private XRTableCell xrTableCell23;
    private XRTableRow xrTableRow25;
    private XRTableCell cellPriceText;
    private XRTableRow xrTableRow26;
    private XRTableCell cellPriceChange;
    private XRTableRow xrTableRow27;
    private XRTableCell cellDeadlineText;
    private XRTableRow xrTableRow28;
    private XRTableCell cellBasicCostText;
    private XRTableRow xrTableRow29;
    private XRTableCell cellCostText;
    private XRTableRow xrTableRow30;
    private XRTableCell cellUnitPriceText;
    private XRTableRow xrTableRow31;
    private XRTableCell cellUnknownText;
    private XRTableRow xrTableRow5;
    private XRTableCell xrTableCell24;
    private XRTableRow xrTableRow6;
    private XRTableCell xrTableCell9;
    private XRTableRow xrTableRow7;
    private XRTableCell xrTableCell25;
    private XRTableRow xrTableRow8;
    private XRTableCell xrTableCell11;
    private XRTableCell xrTableCell26;
    private XRTableCell xrTableCell10;
    private XRTableRow xrTableRow9;
    private XRTableCell xrTableCell27;
    private XRTableCell xrTableCell28;
    private XRTableCell xrTableCell29;
    private XRTableRow xrTableRow10;
    private XRTableCell cellWarning1;
    private XRTableRow xrTableRow11;
    private XRTableCell cellWarning2;
    private XRTableRow xrTableRow13;
    private XRTableCell cellDeadlineText1;
    private XRTableRow xrTableRow12;
    private XRTableCell cellDeadlineText2;
    private XRTableRow rowIsWarned;
    private XRTableCell xrTableCell12;
    private XRLabel xrLabel5;
    private XRLabel xrLabel7;
    private XRTableRow xrTableRow14;
    private XRTableCell xrTableCell13;
    private XRTableCell xrTableCell14;
    private XRTableCell xrTableCell15;
    private XRTableRow xrTableRow15;
    private XRTableCell xrTableCell16;
    private XRTableCell xrTableCell17;
    private XRTableCell xrTableCell22;
}
