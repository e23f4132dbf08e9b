using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8405;

partial class Deviation
{
    private System.ComponentModel.IContainer components;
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
    private ObjectDataSource bindSrcAddition;
    private XRLabel xrLabel2;
    private XRLabel xrLabel3;
    private XRLabel textDeviation;
    private XRLabel textDelay;
    private XRLabel xrLabel4;
    private XRPanel xrPanel1;
    private XRRichText xrRichText1;
    private XRLabel xrLabel6;
    private XRTable xrTable2;
    private XRTableRow xrTableRow5;
    private XRTableCell cellPriceText;
    private XRTableRow xrTableRow6;
    private XRTableCell cellDeadlineText;
    private XRTableRow xrTableRow7;
    private XRTableCell cellBasicCostText;
    private XRTableRow xrTableRow8;
    private XRTableCell cellCostText;
    private XRTableRow xrTableRow9;
    private XRTableCell cellUnitPriceText;
    private XRTableRow xrTableRow10;
    private XRTableCell cellUnknownText;
    private XRTableRow xrTableRow11;
    private XRTableCell cellPriceChange;
    private XRTableRow xrTableRow12;
    private XRTableCell xrTableCell9;
    private XRTableRow xrTableRow13;
    private XRTableCell xrTableCell10;
    private XRTableRow xrTableRow14;
    private XRTableCell xrTableCell11;
    private XRTableRow xrTableRow15;
    private XRTableCell xrTableCell14;
    private XRTableCell xrTableCell13;
    private XRTableCell xrTableCell12;
    private XRTableRow xrTableRow16;
    private XRTableCell xrTableCell15;
    private XRTableCell xrTableCell16;
    private XRTableCell xrTableCell17;
    private XRTableRow xrTableRow17;
    private XRTableCell cellDeadlineText1;
    private XRTableRow xrTableRow18;
    private XRTableCell cellDeadlineText2;
    private XRTableRow rowIsWarned;
    private XRTableCell cellIsWarned;
    private XRLabel xrLabel7;
    private XRLabel xrLabel5;
    private XRTableRow xrTableRow19;
    private XRTableCell xrTableCell18;
    private XRTableCell xrTableCell19;
    private XRTableCell xrTableCell20;
    private XRTableRow xrTableRow20;
    private XRTableCell xrTableCell21;
    private XRTableCell xrTableCell22;
    private XRTableCell xrTableCell23;

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing && this.components != null )
        {
            this.components.Dispose();
        }

        base.Dispose( disposing );
    }

    private static PaddingInfo Pad( float left, float right, float top, float bottom )
    {
        return new PaddingInfo( left, right, top, bottom, 100f );
    }

    private static void Bind( XRControl control, string property, string expression )
    {
        control.ExpressionBindings.AddRange( new[] { new ExpressionBinding( "BeforePrint", property, expression ) } );
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager( typeof( Deviation ) );
        this.Detail = new DetailBand();
        this.xrTable2 = new XRTable();
        this.xrTableRow5 = new XRTableRow();
        this.cellPriceText = new XRTableCell();
        this.xrTableRow11 = new XRTableRow();
        this.cellPriceChange = new XRTableCell();
        this.xrTableRow6 = new XRTableRow();
        this.cellDeadlineText = new XRTableCell();
        this.xrTableRow17 = new XRTableRow();
        this.cellDeadlineText1 = new XRTableCell();
        this.xrTableRow18 = new XRTableRow();
        this.cellDeadlineText2 = new XRTableCell();
        this.xrTableRow7 = new XRTableRow();
        this.cellBasicCostText = new XRTableCell();
        this.xrTableRow8 = new XRTableRow();
        this.cellCostText = new XRTableCell();
        this.xrTableRow9 = new XRTableRow();
        this.cellUnitPriceText = new XRTableCell();
        this.xrTableRow10 = new XRTableRow();
        this.cellUnknownText = new XRTableCell();
        this.xrTableRow12 = new XRTableRow();
        this.xrTableCell9 = new XRTableCell();
        this.xrTableRow13 = new XRTableRow();
        this.xrTableCell10 = new XRTableCell();
        this.xrTableRow14 = new XRTableRow();
        this.xrTableCell11 = new XRTableCell();
        this.rowIsWarned = new XRTableRow();
        this.cellIsWarned = new XRTableCell();
        this.xrLabel7 = new XRLabel();
        this.xrLabel5 = new XRLabel();
        this.xrTableRow15 = new XRTableRow();
        this.xrTableCell14 = new XRTableCell();
        this.xrTableCell13 = new XRTableCell();
        this.xrTableCell12 = new XRTableCell();
        this.xrTableRow16 = new XRTableRow();
        this.xrTableCell15 = new XRTableCell();
        this.xrTableCell16 = new XRTableCell();
        this.xrTableCell17 = new XRTableCell();
        this.xrTableRow19 = new XRTableRow();
        this.xrTableCell18 = new XRTableCell();
        this.xrTableCell19 = new XRTableCell();
        this.xrTableCell20 = new XRTableCell();
        this.xrTableRow20 = new XRTableRow();
        this.xrTableCell21 = new XRTableCell();
        this.xrTableCell22 = new XRTableCell();
        this.xrTableCell23 = new XRTableCell();
        this.xrLabel6 = new XRLabel();
        this.xrPanel1 = new XRPanel();
        this.xrRichText1 = new XRRichText();
        this.xrLabel4 = new XRLabel();
        this.textDelay = new XRLabel();
        this.textDeviation = new XRLabel();
        this.xrLabel3 = new XRLabel();
        this.xrLabel2 = new XRLabel();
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
        this.bindSrcAddition = new ObjectDataSource( this.components );
        this.TopMargin = new TopMarginBand();
        this.BottomMargin = new BottomMarginBand();
        ( (System.ComponentModel.ISupportInitialize)this.xrTable2 ).BeginInit();
        ( (System.ComponentModel.ISupportInitialize)this.xrRichText1 ).BeginInit();
        ( (System.ComponentModel.ISupportInitialize)this.xrTable1 ).BeginInit();
        ( (System.ComponentModel.ISupportInitialize)this.bindSrcAddition ).BeginInit();
        ( (System.ComponentModel.ISupportInitialize)this ).BeginInit();

        // Detail
        this.Detail.Controls.AddRange( new XRControl[]
        {
            this.xrTable2, this.xrLabel6, this.xrPanel1, this.xrLabel4, this.textDelay,
            this.textDeviation, this.xrLabel3, this.xrLabel2, this.xrTable1, this.xrLabel1
        } );
        resources.ApplyResources( this.Detail, "Detail" );
        this.Detail.Name = "Detail";
        this.Detail.Padding = Pad( 0f, 0f, 0f, 0f );
        this.Detail.PageBreak = PageBreak.BeforeBandExceptFirstEntry;

        // xrTable2
        resources.ApplyResources( this.xrTable2, "xrTable2" );
        this.xrTable2.Name = "xrTable2";
        this.xrTable2.Rows.AddRange( new[]
        {
            this.xrTableRow5, this.xrTableRow11, this.xrTableRow6, this.xrTableRow17, this.xrTableRow18,
            this.xrTableRow7, this.xrTableRow8, this.xrTableRow9, this.xrTableRow10, this.xrTableRow12,
            this.xrTableRow13, this.xrTableRow14, this.rowIsWarned, this.xrTableRow15, this.xrTableRow16,
            this.xrTableRow19, this.xrTableRow20
        } );

        // xrTableRow5
        this.xrTableRow5.Cells.AddRange( new[] { this.cellPriceText } );
        this.xrTableRow5.Name = "xrTableRow5";
        resources.ApplyResources( this.xrTableRow5, "xrTableRow5" );

        // cellPriceText
        this.cellPriceText.CanShrink = true;
        this.cellPriceText.Name = "cellPriceText";
        this.cellPriceText.Padding = Pad( 10f, 0f, 0f, 10f );
        this.cellPriceText.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellPriceText, "cellPriceText" );

        // xrTableRow11
        this.xrTableRow11.Cells.AddRange( new[] { this.cellPriceChange } );
        this.xrTableRow11.Name = "xrTableRow11";
        resources.ApplyResources( this.xrTableRow11, "xrTableRow11" );

        // cellPriceChange
        this.cellPriceChange.CanShrink = true;
        Bind( this.cellPriceChange, "Text", "[Addition].[AdditionPriceChangeName]" );
        this.cellPriceChange.Name = "cellPriceChange";
        this.cellPriceChange.Padding = Pad( 30f, 0f, 0f, 10f );
        this.cellPriceChange.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellPriceChange, "cellPriceChange" );

        // xrTableRow6
        this.xrTableRow6.Cells.AddRange( new[] { this.cellDeadlineText } );
        this.xrTableRow6.Name = "xrTableRow6";
        resources.ApplyResources( this.xrTableRow6, "xrTableRow6" );

        // cellDeadlineText
        this.cellDeadlineText.CanShrink = true;
        this.cellDeadlineText.Name = "cellDeadlineText";
        this.cellDeadlineText.Padding = Pad( 10f, 0f, 0f, 10f );
        this.cellDeadlineText.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellDeadlineText, "cellDeadlineText" );

        // xrTableRow17
        this.xrTableRow17.Cells.AddRange( new[] { this.cellDeadlineText1 } );
        this.xrTableRow17.Name = "xrTableRow17";
        resources.ApplyResources( this.xrTableRow17, "xrTableRow17" );

        // cellDeadlineText1
        this.cellDeadlineText1.CanShrink = true;
        Bind( this.cellDeadlineText1, "Text", "[Addition].[DeadlineDelayReason]" );
        this.cellDeadlineText1.Name = "cellDeadlineText1";
        this.cellDeadlineText1.Padding = Pad( 30f, 0f, 0f, 10f );
        this.cellDeadlineText1.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellDeadlineText1, "cellDeadlineText1" );

        // xrTableRow18
        this.xrTableRow18.Cells.AddRange( new[] { this.cellDeadlineText2 } );
        this.xrTableRow18.Name = "xrTableRow18";
        resources.ApplyResources( this.xrTableRow18, "xrTableRow18" );

        // cellDeadlineText2
        this.cellDeadlineText2.CanShrink = true;
        Bind( this.cellDeadlineText2, "Text", "[Addition].[OfferActualPeriod]" );
        this.cellDeadlineText2.Name = "cellDeadlineText2";
        this.cellDeadlineText2.Padding = Pad( 30f, 0f, 0f, 10f );
        this.cellDeadlineText2.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellDeadlineText2, "cellDeadlineText2" );

        // xrTableRow7
        this.xrTableRow7.Cells.AddRange( new[] { this.cellBasicCostText } );
        this.xrTableRow7.Name = "xrTableRow7";
        resources.ApplyResources( this.xrTableRow7, "xrTableRow7" );

        // cellBasicCostText
        this.cellBasicCostText.CanShrink = true;
        this.cellBasicCostText.Name = "cellBasicCostText";
        this.cellBasicCostText.Padding = Pad( 10f, 0f, 0f, 10f );
        this.cellBasicCostText.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellBasicCostText, "cellBasicCostText" );

        // xrTableRow8
        this.xrTableRow8.Cells.AddRange( new[] { this.cellCostText } );
        this.xrTableRow8.Name = "xrTableRow8";
        resources.ApplyResources( this.xrTableRow8, "xrTableRow8" );

        // cellCostText
        this.cellCostText.CanShrink = true;
        this.cellCostText.Name = "cellCostText";
        this.cellCostText.Padding = Pad( 10f, 0f, 0f, 10f );
        this.cellCostText.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellCostText, "cellCostText" );

        // xrTableRow9
        this.xrTableRow9.Cells.AddRange( new[] { this.cellUnitPriceText } );
        this.xrTableRow9.Name = "xrTableRow9";
        resources.ApplyResources( this.xrTableRow9, "xrTableRow9" );

        // cellUnitPriceText
        this.cellUnitPriceText.CanShrink = true;
        this.cellUnitPriceText.Name = "cellUnitPriceText";
        this.cellUnitPriceText.Padding = Pad( 10f, 0f, 0f, 10f );
        this.cellUnitPriceText.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellUnitPriceText, "cellUnitPriceText" );

        // xrTableRow10
        this.xrTableRow10.Cells.AddRange( new[] { this.cellUnknownText } );
        this.xrTableRow10.Name = "xrTableRow10";
        resources.ApplyResources( this.xrTableRow10, "xrTableRow10" );

        // cellUnknownText
        this.cellUnknownText.CanShrink = true;
        this.cellUnknownText.Name = "cellUnknownText";
        this.cellUnknownText.Padding = Pad( 10f, 0f, 0f, 10f );
        this.cellUnknownText.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellUnknownText, "cellUnknownText" );

        // xrTableRow12
        this.xrTableRow12.Cells.AddRange( new[] { this.xrTableCell9 } );
        this.xrTableRow12.Name = "xrTableRow12";
        resources.ApplyResources( this.xrTableRow12, "xrTableRow12" );

        // xrTableCell9
        this.xrTableCell9.Borders = BorderSide.Top;
        this.xrTableCell9.BorderWidth = 2f;
        resources.ApplyResources( this.xrTableCell9, "xrTableCell9" );
        this.xrTableCell9.Name = "xrTableCell9";
        this.xrTableCell9.Padding = Pad( 10f, 0f, 5f, 0f );
        this.xrTableCell9.StylePriority.UseBorders = false;
        this.xrTableCell9.StylePriority.UseBorderWidth = false;
        this.xrTableCell9.StylePriority.UseFont = false;
        this.xrTableCell9.StylePriority.UsePadding = false;

        // xrTableRow13
        this.xrTableRow13.Cells.AddRange( new[] { this.xrTableCell10 } );
        this.xrTableRow13.Name = "xrTableRow13";
        resources.ApplyResources( this.xrTableRow13, "xrTableRow13" );

        // xrTableCell10
        this.xrTableCell10.CanShrink = true;
        Bind( this.xrTableCell10, "Text", "[Addition].[AdditionCostSpecificationName]" );
        this.xrTableCell10.Name = "xrTableCell10";
        this.xrTableCell10.Padding = Pad( 10f, 0f, 0f, 10f );
        this.xrTableCell10.StylePriority.UsePadding = false;
        resources.ApplyResources( this.xrTableCell10, "xrTableCell10" );

        // xrTableRow14
        this.xrTableRow14.Cells.AddRange( new[] { this.xrTableCell11 } );
        this.xrTableRow14.Name = "xrTableRow14";
        resources.ApplyResources( this.xrTableRow14, "xrTableRow14" );

        // xrTableCell11
        this.xrTableCell11.Borders = BorderSide.Top | BorderSide.Bottom;
        this.xrTableCell11.BorderWidth = 2f;
        Bind( this.xrTableCell11, "Text", "[Addition].[AnswerDeadlineDate]" );
        this.xrTableCell11.Name = "xrTableCell11";
        this.xrTableCell11.Padding = Pad( 10f, 0f, 5f, 0f );
        this.xrTableCell11.StylePriority.UseBorders = false;
        this.xrTableCell11.StylePriority.UseBorderWidth = false;
        this.xrTableCell11.StylePriority.UsePadding = false;
        resources.ApplyResources( this.xrTableCell11, "xrTableCell11" );

        // rowIsWarned
        this.rowIsWarned.Cells.AddRange( new[] { this.cellIsWarned } );
        this.rowIsWarned.Name = "rowIsWarned";
        resources.ApplyResources( this.rowIsWarned, "rowIsWarned" );

        // cellIsWarned
        this.cellIsWarned.Borders = BorderSide.Bottom;
        this.cellIsWarned.BorderWidth = 2f;
        this.cellIsWarned.CanShrink = true;
        this.cellIsWarned.Controls.AddRange( new XRControl[] { this.xrLabel7, this.xrLabel5 } );
        this.cellIsWarned.Multiline = true;
        this.cellIsWarned.Name = "cellIsWarned";
        this.cellIsWarned.Padding = Pad( 10f, 0f, 5f, 0f );
        this.cellIsWarned.StylePriority.UseBorders = false;
        this.cellIsWarned.StylePriority.UseBorderWidth = false;
        this.cellIsWarned.StylePriority.UsePadding = false;
        resources.ApplyResources( this.cellIsWarned, "cellIsWarned" );

        // xrLabel7
        this.xrLabel7.Borders = BorderSide.None;
        resources.ApplyResources( this.xrLabel7, "xrLabel7" );
        this.xrLabel7.Multiline = true;
        this.xrLabel7.Name = "xrLabel7";
        this.xrLabel7.Padding = Pad( 10f, 0f, 0f, 0f );
        this.xrLabel7.StylePriority.UseBorders = false;
        this.xrLabel7.StylePriority.UsePadding = false;

        // xrLabel5
        this.xrLabel5.Borders = BorderSide.None;
        resources.ApplyResources( this.xrLabel5, "xrLabel5" );
        this.xrLabel5.Multiline = true;
        this.xrLabel5.Name = "xrLabel5";
        this.xrLabel5.Padding = Pad( 10f, 0f, 5f, 0f );
        this.xrLabel5.StylePriority.UseBorders = false;
        this.xrLabel5.StylePriority.UseFont = false;
        this.xrLabel5.StylePriority.UsePadding = false;

        // xrTableRow15
        this.xrTableRow15.Cells.AddRange( new[] { this.xrTableCell14, this.xrTableCell13, this.xrTableCell12 } );
        this.xrTableRow15.Name = "xrTableRow15";
        resources.ApplyResources( this.xrTableRow15, "xrTableRow15" );

        // xrTableCell14
        this.xrTableCell14.Borders = BorderSide.Bottom;
        this.xrTableCell14.Name = "xrTableCell14";
        this.xrTableCell14.StylePriority.UseBorders = false;
        resources.ApplyResources( this.xrTableCell14, "xrTableCell14" );

        // xrTableCell13
        this.xrTableCell13.Name = "xrTableCell13";
        resources.ApplyResources( this.xrTableCell13, "xrTableCell13" );

        // xrTableCell12
        this.xrTableCell12.Borders = BorderSide.Bottom;
        this.xrTableCell12.Name = "xrTableCell12";
        this.xrTableCell12.StylePriority.UseBorders = false;
        resources.ApplyResources( this.xrTableCell12, "xrTableCell12" );

        // xrTableRow16
        this.xrTableRow16.Cells.AddRange( new[] { this.xrTableCell15, this.xrTableCell16, this.xrTableCell17 } );
        this.xrTableRow16.Name = "xrTableRow16";
        resources.ApplyResources( this.xrTableRow16, "xrTableRow16" );

        // xrTableCell15
        this.xrTableCell15.Borders = BorderSide.Bottom;
        resources.ApplyResources( this.xrTableCell15, "xrTableCell15" );
        this.xrTableCell15.Name = "xrTableCell15";
        this.xrTableCell15.StylePriority.UseBorders = false;
        this.xrTableCell15.StylePriority.UseFont = false;
        this.xrTableCell15.StylePriority.UseTextAlignment = false;

        // xrTableCell16
        this.xrTableCell16.Borders = BorderSide.Bottom;
        this.xrTableCell16.Name = "xrTableCell16";
        this.xrTableCell16.StylePriority.UseBorders = false;
        resources.ApplyResources( this.xrTableCell16, "xrTableCell16" );

        // xrTableCell17
        this.xrTableCell17.Borders = BorderSide.Bottom;
        resources.ApplyResources( this.xrTableCell17, "xrTableCell17" );
        this.xrTableCell17.Name = "xrTableCell17";
        this.xrTableCell17.StylePriority.UseBorders = false;
        this.xrTableCell17.StylePriority.UseFont = false;
        this.xrTableCell17.StylePriority.UseTextAlignment = false;

        // xrTableRow19
        this.xrTableRow19.Cells.AddRange( new[] { this.xrTableCell18, this.xrTableCell19, this.xrTableCell20 } );
        this.xrTableRow19.Name = "xrTableRow19";
        resources.ApplyResources( this.xrTableRow19, "xrTableRow19" );

        // xrTableCell18
        this.xrTableCell18.Borders = BorderSide.Bottom;
        resources.ApplyResources( this.xrTableCell18, "xrTableCell18" );
        this.xrTableCell18.Multiline = true;
        this.xrTableCell18.Name = "xrTableCell18";
        this.xrTableCell18.StylePriority.UseBorders = false;
        this.xrTableCell18.StylePriority.UseFont = false;
        this.xrTableCell18.StylePriority.UseTextAlignment = false;

        // xrTableCell19
        this.xrTableCell19.Borders = BorderSide.Bottom;
        this.xrTableCell19.Multiline = true;
        this.xrTableCell19.Name = "xrTableCell19";
        this.xrTableCell19.StylePriority.UseBorders = false;
        resources.ApplyResources( this.xrTableCell19, "xrTableCell19" );

        // xrTableCell20
        this.xrTableCell20.Borders = BorderSide.Bottom;
        resources.ApplyResources( this.xrTableCell20, "xrTableCell20" );
        this.xrTableCell20.Multiline = true;
        this.xrTableCell20.Name = "xrTableCell20";
        this.xrTableCell20.StylePriority.UseBorders = false;
        this.xrTableCell20.StylePriority.UseFont = false;
        this.xrTableCell20.StylePriority.UseTextAlignment = false;

        // xrTableRow20
        this.xrTableRow20.Cells.AddRange( new[] { this.xrTableCell21, this.xrTableCell22, this.xrTableCell23 } );
        this.xrTableRow20.Name = "xrTableRow20";
        resources.ApplyResources( this.xrTableRow20, "xrTableRow20" );

        // xrTableCell21
        resources.ApplyResources( this.xrTableCell21, "xrTableCell21" );
        this.xrTableCell21.Multiline = true;
        this.xrTableCell21.Name = "xrTableCell21";
        this.xrTableCell21.StylePriority.UseFont = false;
        this.xrTableCell21.StylePriority.UseTextAlignment = false;

        // xrTableCell22
        resources.ApplyResources( this.xrTableCell22, "xrTableCell22" );
        this.xrTableCell22.Multiline = true;
        this.xrTableCell22.Name = "xrTableCell22";
        this.xrTableCell22.StylePriority.UseFont = false;
        this.xrTableCell22.StylePriority.UseTextAlignment = false;

        // xrTableCell23
        resources.ApplyResources( this.xrTableCell23, "xrTableCell23" );
        this.xrTableCell23.Multiline = true;
        this.xrTableCell23.Name = "xrTableCell23";
        this.xrTableCell23.StylePriority.UseFont = false;
        this.xrTableCell23.StylePriority.UseTextAlignment = false;

        // xrLabel6
        this.xrLabel6.Borders = BorderSide.Top;
        this.xrLabel6.BorderWidth = 1f;
        resources.ApplyResources( this.xrLabel6, "xrLabel6" );
        this.xrLabel6.Name = "xrLabel6";
        this.xrLabel6.Padding = Pad( 10f, 0f, 5f, 0f );
        this.xrLabel6.StylePriority.UseBorders = false;
        this.xrLabel6.StylePriority.UseBorderWidth = false;
        this.xrLabel6.StylePriority.UseFont = false;
        this.xrLabel6.StylePriority.UsePadding = false;
        this.xrLabel6.StylePriority.UseTextAlignment = false;

        // xrPanel1
        this.xrPanel1.Borders = BorderSide.All;
        this.xrPanel1.Controls.AddRange( new XRControl[] { this.xrRichText1 } );
        this.xrPanel1.KeepTogether = false;
        resources.ApplyResources( this.xrPanel1, "xrPanel1" );
        this.xrPanel1.Name = "xrPanel1";
        this.xrPanel1.StylePriority.UseBorders = false;

        // xrRichText1
        this.xrRichText1.Borders = BorderSide.None;
        Bind( this.xrRichText1, "Rtf", "[Addition].[DescriptionRtf]" );
        resources.ApplyResources( this.xrRichText1, "xrRichText1" );
        this.xrRichText1.Name = "xrRichText1";
        this.xrRichText1.Padding = Pad( 5f, 5f, 2f, 2f );
        this.xrRichText1.SerializableRtfString = resources.GetString( "xrRichText1.SerializableRtfString" );
        this.xrRichText1.StylePriority.UseBorders = false;
        this.xrRichText1.StylePriority.UsePadding = false;

        // xrLabel4
        this.xrLabel4.Borders = BorderSide.Top;
        this.xrLabel4.BorderWidth = 2f;
        resources.ApplyResources( this.xrLabel4, "xrLabel4" );
        this.xrLabel4.Name = "xrLabel4";
        this.xrLabel4.Padding = Pad( 10f, 0f, 5f, 0f );
        this.xrLabel4.StylePriority.UseBorders = false;
        this.xrLabel4.StylePriority.UseBorderWidth = false;
        this.xrLabel4.StylePriority.UseFont = false;
        this.xrLabel4.StylePriority.UsePadding = false;
        this.xrLabel4.StylePriority.UseTextAlignment = false;

        // textDelay
        resources.ApplyResources( this.textDelay, "textDelay" );
        this.textDelay.Name = "textDelay";
        this.textDelay.Padding = Pad( 10f, 10f, 0f, 0f );
        this.textDelay.StylePriority.UsePadding = false;

        // textDeviation
        resources.ApplyResources( this.textDeviation, "textDeviation" );
        this.textDeviation.Name = "textDeviation";
        this.textDeviation.Padding = Pad( 10f, 10f, 0f, 0f );
        this.textDeviation.StylePriority.UsePadding = false;

        // xrLabel3
        Bind( this.xrLabel3, "Text", "[Addition].[AdditionReasonName]" );
        resources.ApplyResources( this.xrLabel3, "xrLabel3" );
        this.xrLabel3.Name = "xrLabel3";
        this.xrLabel3.Padding = Pad( 10f, 0f, 0f, 0f );
        this.xrLabel3.StylePriority.UseFont = false;
        this.xrLabel3.StylePriority.UsePadding = false;
        this.xrLabel3.StylePriority.UseTextAlignment = false;

        // xrLabel2
        this.xrLabel2.Borders = BorderSide.Top;
        this.xrLabel2.BorderWidth = 2f;
        Bind( this.xrLabel2, "Text", "[Addition].[AdditionTypeNameUpper]" );
        resources.ApplyResources( this.xrLabel2, "xrLabel2" );
        this.xrLabel2.Name = "xrLabel2";
        this.xrLabel2.Padding = Pad( 10f, 0f, 5f, 0f );
        this.xrLabel2.StylePriority.UseBorders = false;
        this.xrLabel2.StylePriority.UseBorderWidth = false;
        this.xrLabel2.StylePriority.UseFont = false;
        this.xrLabel2.StylePriority.UsePadding = false;
        this.xrLabel2.StylePriority.UseTextAlignment = false;

        // xrTable1
        this.xrTable1.Borders = BorderSide.None;
        resources.ApplyResources( this.xrTable1, "xrTable1" );
        this.xrTable1.Name = "xrTable1";
        this.xrTable1.Rows.AddRange( new[] { this.xrTableRow1, this.xrTableRow2, this.xrTableRow3, this.xrTableRow4 } );
        this.xrTable1.StylePriority.UseBorders = false;

        // xrTableRow1
        this.xrTableRow1.Cells.AddRange( new[] { this.xrTableCell1, this.xrTableCell2 } );
        this.xrTableRow1.Name = "xrTableRow1";
        resources.ApplyResources( this.xrTableRow1, "xrTableRow1" );

        // xrTableCell1
        this.xrTableCell1.Borders = BorderSide.All;
        this.xrTableCell1.Name = "xrTableCell1";
        this.xrTableCell1.Padding = Pad( 5f, 0f, 0f, 0f );
        this.xrTableCell1.StylePriority.UseBorders = false;
        this.xrTableCell1.StylePriority.UsePadding = false;
        this.xrTableCell1.StylePriority.UseTextAlignment = false;
        resources.ApplyResources( this.xrTableCell1, "xrTableCell1" );

        // xrTableCell2
        this.xrTableCell2.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
        Bind( this.xrTableCell2, "Text", "[CustomerName]" );
        this.xrTableCell2.Name = "xrTableCell2";
        this.xrTableCell2.Padding = Pad( 5f, 0f, 0f, 0f );
        this.xrTableCell2.StylePriority.UseBorders = false;
        this.xrTableCell2.StylePriority.UsePadding = false;
        this.xrTableCell2.StylePriority.UseTextAlignment = false;
        resources.ApplyResources( this.xrTableCell2, "xrTableCell2" );

        // xrTableRow2
        this.xrTableRow2.Cells.AddRange( new[] { this.xrTableCell3, this.xrTableCell4 } );
        this.xrTableRow2.Name = "xrTableRow2";
        resources.ApplyResources( this.xrTableRow2, "xrTableRow2" );

        // xrTableCell3
        this.xrTableCell3.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        this.xrTableCell3.Name = "xrTableCell3";
        this.xrTableCell3.Padding = Pad( 5f, 0f, 0f, 0f );
        this.xrTableCell3.StylePriority.UseBorders = false;
        this.xrTableCell3.StylePriority.UsePadding = false;
        this.xrTableCell3.StylePriority.UseTextAlignment = false;
        resources.ApplyResources( this.xrTableCell3, "xrTableCell3" );

        // xrTableCell4
        this.xrTableCell4.Borders = BorderSide.Right | BorderSide.Bottom;
        Bind( this.xrTableCell4, "Text", "[Project].[Name]" );
        this.xrTableCell4.Name = "xrTableCell4";
        this.xrTableCell4.Padding = Pad( 5f, 0f, 0f, 0f );
        this.xrTableCell4.StylePriority.UseBorders = false;
        this.xrTableCell4.StylePriority.UsePadding = false;
        this.xrTableCell4.StylePriority.UseTextAlignment = false;
        resources.ApplyResources( this.xrTableCell4, "xrTableCell4" );

        // xrTableRow3
        this.xrTableRow3.Cells.AddRange( new[] { this.xrTableCell5, this.xrTableCell6 } );
        this.xrTableRow3.Name = "xrTableRow3";
        resources.ApplyResources( this.xrTableRow3, "xrTableRow3" );

        // xrTableCell5
        this.xrTableCell5.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        this.xrTableCell5.Name = "xrTableCell5";
        this.xrTableCell5.Padding = Pad( 5f, 0f, 0f, 0f );
        this.xrTableCell5.StylePriority.UseBorders = false;
        this.xrTableCell5.StylePriority.UsePadding = false;
        this.xrTableCell5.StylePriority.UseTextAlignment = false;
        resources.ApplyResources( this.xrTableCell5, "xrTableCell5" );

        // xrTableCell6
        this.xrTableCell6.Borders = BorderSide.Right | BorderSide.Bottom;
        Bind( this.xrTableCell6, "Text", "[Addition].[WorkerName]" );
        this.xrTableCell6.Name = "xrTableCell6";
        this.xrTableCell6.Padding = Pad( 5f, 0f, 0f, 0f );
        this.xrTableCell6.StylePriority.UseBorders = false;
        this.xrTableCell6.StylePriority.UsePadding = false;
        this.xrTableCell6.StylePriority.UseTextAlignment = false;
        resources.ApplyResources( this.xrTableCell6, "xrTableCell6" );

        // xrTableRow4
        this.xrTableRow4.Cells.AddRange( new[] { this.xrTableCell7, this.xrTableCell8 } );
        this.xrTableRow4.Name = "xrTableRow4";
        resources.ApplyResources( this.xrTableRow4, "xrTableRow4" );

        // xrTableCell7
        this.xrTableCell7.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        Bind( this.xrTableCell7, "Text", "[Addition].[AdditionTypeNameUpper]" );
        this.xrTableCell7.Name = "xrTableCell7";
        this.xrTableCell7.Padding = Pad( 5f, 0f, 0f, 0f );
        this.xrTableCell7.StylePriority.UseBorders = false;
        this.xrTableCell7.StylePriority.UsePadding = false;
        this.xrTableCell7.StylePriority.UseTextAlignment = false;
        resources.ApplyResources( this.xrTableCell7, "xrTableCell7" );

        // xrTableCell8
        this.xrTableCell8.Borders = BorderSide.Right | BorderSide.Bottom;
        Bind( this.xrTableCell8, "Text", "[Name]" );
        this.xrTableCell8.Name = "xrTableCell8";
        this.xrTableCell8.Padding = Pad( 5f, 0f, 0f, 0f );
        this.xrTableCell8.StylePriority.UseBorders = false;
        this.xrTableCell8.StylePriority.UsePadding = false;
        this.xrTableCell8.StylePriority.UseTextAlignment = false;
        resources.ApplyResources( this.xrTableCell8, "xrTableCell8" );

        // xrLabel1
        Bind( this.xrLabel1, "Text", "[Addition].[AdditionTypeNameUpper]" );
        resources.ApplyResources( this.xrLabel1, "xrLabel1" );
        this.xrLabel1.Name = "xrLabel1";
        this.xrLabel1.Padding = Pad( 2f, 2f, 0f, 0f );
        this.xrLabel1.StylePriority.UseFont = false;
        this.xrLabel1.StylePriority.UseTextAlignment = false;

        // bindSrcAddition
        this.bindSrcAddition.DataSource = typeof( AdditionReport );
        this.bindSrcAddition.Name = "bindSrcAddition";

        // TopMargin
        resources.ApplyResources( this.TopMargin, "TopMargin" );
        this.TopMargin.Name = "TopMargin";
        this.TopMargin.Padding = Pad( 0f, 0f, 0f, 0f );

        // BottomMargin
        resources.ApplyResources( this.BottomMargin, "BottomMargin" );
        this.BottomMargin.Name = "BottomMargin";
        this.BottomMargin.Padding = Pad( 0f, 0f, 0f, 0f );

        // Deviation
        this.Bands.AddRange( new Band[] { this.Detail, this.TopMargin, this.BottomMargin } );
        this.DataSource = this.bindSrcAddition;
        resources.ApplyResources( this, "$this" );
        this.Version = "24.1";
        ( (System.ComponentModel.ISupportInitialize)this.xrTable2 ).EndInit();
        ( (System.ComponentModel.ISupportInitialize)this.xrRichText1 ).EndInit();
        ( (System.ComponentModel.ISupportInitialize)this.xrTable1 ).EndInit();
        ( (System.ComponentModel.ISupportInitialize)this.bindSrcAddition ).EndInit();
        ( (System.ComponentModel.ISupportInitialize)this ).EndInit();
    }
}
