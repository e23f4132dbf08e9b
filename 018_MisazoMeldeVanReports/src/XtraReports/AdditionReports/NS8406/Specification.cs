/*
 * Builds a printable DevExpress page for one addition. The constructor lays out the controls and
 * localized texts from resources, then Init fills and filters two cost-basis cells and binds the
 * AdditionReport instance. Expression bindings on the other cells and rich-text boxes read
 * customer, project, worker, consequence and deadline fields from that instance when printing.
 */
using System.ComponentModel;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8406;

[Localization("353013c4-4a7e-4808-a6e0-cb4d986458b6")]
public class Specification : XtraReport
{
    private IContainer components;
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
    private XRLabel xrLabel6;
    private XRTable xrTable3;
    private XRTableRow xrTableRow5;
    private XRTableCell xrTableCell9;
    private XRTableRow xrTableRow6;
    private XRTableCell cellNewOrder;
    private XRTableRow xrTableRow7;
    private XRTableCell cellDeviation;
    private XRTableRow xrTableRow8;
    private XRTableCell xrTableCell10;
    private XRTableRow xrTableRow9;
    private XRTableCell xrTableCell18;
    private XRTableRow xrTableRow10;
    private XRTableCell xrTableCell19;
    private XRRichText xrRichText1;
    private XRTableRow xrTableRow12;
    private XRTableCell xrTableCell21;
    private XRTableRow xrTableRow13;
    private XRTableCell xrTableCell22;
    private XRRichText xrRichText2;
    private XRTableRow xrTableRow14;
    private XRTableCell xrTableCell11;
    private XRTableRow xrTableRow15;
    private XRTableCell xrTableCell12;
    private XRTableRow xrTableRow16;
    private XRTableCell xrTableCell13;
    private XRTableCell xrTableCell14;
    private XRTableCell xrTableCell15;
    private XRTableCell xrTableCell16;
    private XRTableCell xrTableCell17;

    /// <summary>
    /// InitializeComponent must run first because Init reads the cell templates it loads and
    /// replaces the data source it sets.
    /// </summary>
    public Specification(AdditionReport model)
    {
        InitializeComponent();
        Init(model);
    }

    private void Init(AdditionReport model)
    {
        // Each cell's resource text is a composite format template; both are filled before the
        // cost-basis check.
        cellNewOrder.Text = string.Format(cellNewOrder.Text, model.Addition.AdditionalOrderNr, model.Addition.AdditionalOrderDate);
        cellDeviation.Text = string.Format(cellDeviation.Text, model.Addition.Number, model.Addition.WarningDate);

        // Only the cell matching the basis keeps text. For example, with basis Deviation,
        // cellNewOrder becomes null and, being CanShrink, collapses.
        if (model.Addition.AdditionCostBasis != AdditionCostBasis.AdditionalOrder)
        {
            cellNewOrder.Text = null;
        }

        if (model.Addition.AdditionCostBasis != AdditionCostBasis.Deviation)
        {
            cellDeviation.Text = null;
        }

        // This replaces the design-time typeof(AdditionReport), so bindings such as
        // [Addition].[WorkerName] resolve against this model.
        bindSrcAddition.DataSource = model;
    }

    /// <summary>
    /// The components container owns bindSrcAddition, which was created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Detail breaks the page before every record except the first.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(Specification));
        Detail = new DetailBand();
        xrTable3 = new XRTable();
        xrTableRow5 = new XRTableRow();
        xrTableCell9 = new XRTableCell();
        xrTableRow6 = new XRTableRow();
        cellNewOrder = new XRTableCell();
        xrTableRow7 = new XRTableRow();
        cellDeviation = new XRTableCell();
        xrTableRow8 = new XRTableRow();
        xrTableCell10 = new XRTableCell();
        xrTableRow9 = new XRTableRow();
        xrTableCell18 = new XRTableCell();
        xrTableRow10 = new XRTableRow();
        xrTableCell19 = new XRTableCell();
        xrRichText1 = new XRRichText();
        xrTableRow12 = new XRTableRow();
        xrTableCell21 = new XRTableCell();
        xrTableRow13 = new XRTableRow();
        xrTableCell22 = new XRTableCell();
        xrRichText2 = new XRRichText();
        xrTableRow14 = new XRTableRow();
        xrTableCell11 = new XRTableCell();
        xrTableRow15 = new XRTableRow();
        xrTableCell14 = new XRTableCell();
        xrTableCell15 = new XRTableCell();
        xrTableCell12 = new XRTableCell();
        xrTableRow16 = new XRTableRow();
        xrTableCell16 = new XRTableCell();
        xrTableCell17 = new XRTableCell();
        xrTableCell13 = new XRTableCell();
        xrLabel6 = new XRLabel();
        xrTable1 = new XRTable();
        xrTableRow1 = new XRTableRow();
        xrTableCell1 = new XRTableCell();
        xrTableCell2 = new XRTableCell();
        xrTableRow2 = new XRTableRow();
        xrTableCell3 = new XRTableCell();
        xrTableCell4 = new XRTableCell();
        xrTableRow3 = new XRTableRow();
        xrTableCell5 = new XRTableCell();
        xrTableCell6 = new XRTableCell();
        xrTableRow4 = new XRTableRow();
        xrTableCell7 = new XRTableCell();
        xrTableCell8 = new XRTableCell();
        xrLabel1 = new XRLabel();
        bindSrcAddition = new ObjectDataSource(components);
        TopMargin = new TopMarginBand();
        BottomMargin = new BottomMarginBand();
        ((ISupportInitialize)xrTable3).BeginInit();
        ((ISupportInitialize)xrRichText1).BeginInit();
        ((ISupportInitialize)xrRichText2).BeginInit();
        ((ISupportInitialize)xrTable1).BeginInit();
        ((ISupportInitialize)bindSrcAddition).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        //
        // Detail
        //
        Detail.Controls.AddRange(new XRControl[] { xrTable3, xrLabel6, xrTable1, xrLabel1 });
        resources.ApplyResources(Detail, "Detail");
        Detail.Name = "Detail";
        Detail.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
        Detail.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
        //
        // xrTable3
        //
        resources.ApplyResources(xrTable3, "xrTable3");
        xrTable3.Name = "xrTable3";
        xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow5, xrTableRow6, xrTableRow7, xrTableRow8, xrTableRow9, xrTableRow10, xrTableRow12, xrTableRow13, xrTableRow14, xrTableRow15, xrTableRow16 });
        //
        // xrTableRow5
        //
        xrTableRow5.Cells.AddRange(new XRTableCell[] { xrTableCell9 });
        xrTableRow5.Name = "xrTableRow5";
        resources.ApplyResources(xrTableRow5, "xrTableRow5");
        //
        // xrTableCell9
        //
        xrTableCell9.Borders = BorderSide.Top;
        xrTableCell9.BorderWidth = 2F;
        resources.ApplyResources(xrTableCell9, "xrTableCell9");
        xrTableCell9.Name = "xrTableCell9";
        xrTableCell9.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        xrTableCell9.StylePriority.UseBorders = false;
        xrTableCell9.StylePriority.UseBorderWidth = false;
        xrTableCell9.StylePriority.UseFont = false;
        xrTableCell9.StylePriority.UsePadding = false;
        //
        // xrTableRow6
        //
        xrTableRow6.Cells.AddRange(new XRTableCell[] { cellNewOrder });
        xrTableRow6.Name = "xrTableRow6";
        resources.ApplyResources(xrTableRow6, "xrTableRow6");
        //
        // cellNewOrder
        //
        cellNewOrder.CanShrink = true;
        cellNewOrder.Name = "cellNewOrder";
        cellNewOrder.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        cellNewOrder.StylePriority.UsePadding = false;
        resources.ApplyResources(cellNewOrder, "cellNewOrder");
        //
        // xrTableRow7
        //
        xrTableRow7.Cells.AddRange(new XRTableCell[] { cellDeviation });
        xrTableRow7.Name = "xrTableRow7";
        resources.ApplyResources(xrTableRow7, "xrTableRow7");
        //
        // cellDeviation
        //
        cellDeviation.CanShrink = true;
        cellDeviation.Multiline = true;
        cellDeviation.Name = "cellDeviation";
        cellDeviation.Padding = new PaddingInfo(10F, 0F, 0F, 10F, 100F);
        cellDeviation.StylePriority.UsePadding = false;
        resources.ApplyResources(cellDeviation, "cellDeviation");
        //
        // xrTableRow8
        //
        xrTableRow8.Cells.AddRange(new XRTableCell[] { xrTableCell10 });
        xrTableRow8.Name = "xrTableRow8";
        resources.ApplyResources(xrTableRow8, "xrTableRow8");
        //
        // xrTableCell10
        //
        xrTableCell10.Borders = BorderSide.Top;
        xrTableCell10.BorderWidth = 2F;
        resources.ApplyResources(xrTableCell10, "xrTableCell10");
        xrTableCell10.Name = "xrTableCell10";
        xrTableCell10.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        xrTableCell10.StylePriority.UseBorders = false;
        xrTableCell10.StylePriority.UseBorderWidth = false;
        xrTableCell10.StylePriority.UseFont = false;
        xrTableCell10.StylePriority.UsePadding = false;
        //
        // xrTableRow9
        //
        xrTableRow9.Cells.AddRange(new XRTableCell[] { xrTableCell18 });
        xrTableRow9.Name = "xrTableRow9";
        resources.ApplyResources(xrTableRow9, "xrTableRow9");
        //
        // xrTableCell18
        //
        resources.ApplyResources(xrTableCell18, "xrTableCell18");
        xrTableCell18.Name = "xrTableCell18";
        xrTableCell18.Padding = new PaddingInfo(10F, 0F, 0F, 0F, 100F);
        xrTableCell18.StylePriority.UseFont = false;
        xrTableCell18.StylePriority.UsePadding = false;
        xrTableCell18.StylePriority.UseTextAlignment = false;
        //
        // xrTableRow10
        //
        xrTableRow10.Cells.AddRange(new XRTableCell[] { xrTableCell19 });
        xrTableRow10.Name = "xrTableRow10";
        resources.ApplyResources(xrTableRow10, "xrTableRow10");
        //
        // xrTableCell19
        //
        xrTableCell19.Borders = BorderSide.All;
        xrTableCell19.Controls.AddRange(new XRControl[] { xrRichText1 });
        xrTableCell19.Name = "xrTableCell19";
        xrTableCell19.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell19, "xrTableCell19");
        //
        // xrRichText1
        //
        xrRichText1.Borders = BorderSide.None;
        xrRichText1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Rtf", "[Addition].[ProgressConsequenceRtf]") });
        resources.ApplyResources(xrRichText1, "xrRichText1");
        xrRichText1.Name = "xrRichText1";
        xrRichText1.Padding = new PaddingInfo(5F, 5F, 2F, 2F, 100F);
        xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
        xrRichText1.StylePriority.UseBorders = false;
        xrRichText1.StylePriority.UsePadding = false;
        //
        // xrTableRow12
        //
        xrTableRow12.Cells.AddRange(new XRTableCell[] { xrTableCell21 });
        xrTableRow12.Name = "xrTableRow12";
        resources.ApplyResources(xrTableRow12, "xrTableRow12");
        //
        // xrTableCell21
        //
        resources.ApplyResources(xrTableCell21, "xrTableCell21");
        xrTableCell21.Name = "xrTableCell21";
        xrTableCell21.Padding = new PaddingInfo(10F, 0F, 0F, 0F, 100F);
        xrTableCell21.StylePriority.UseFont = false;
        xrTableCell21.StylePriority.UsePadding = false;
        xrTableCell21.StylePriority.UseTextAlignment = false;
        //
        // xrTableRow13
        //
        xrTableRow13.Cells.AddRange(new XRTableCell[] { xrTableCell22 });
        xrTableRow13.Name = "xrTableRow13";
        resources.ApplyResources(xrTableRow13, "xrTableRow13");
        //
        // xrTableCell22
        //
        xrTableCell22.Borders = BorderSide.All;
        xrTableCell22.Controls.AddRange(new XRControl[] { xrRichText2 });
        xrTableCell22.Name = "xrTableCell22";
        xrTableCell22.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell22, "xrTableCell22");
        //
        // xrRichText2
        //
        xrRichText2.Borders = BorderSide.None;
        xrRichText2.BorderWidth = 1F;
        xrRichText2.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Rtf", "[Addition].[CompensationConsequenceRtf]") });
        resources.ApplyResources(xrRichText2, "xrRichText2");
        xrRichText2.Name = "xrRichText2";
        xrRichText2.Padding = new PaddingInfo(5F, 5F, 2F, 2F, 100F);
        xrRichText2.SerializableRtfString = resources.GetString("xrRichText2.SerializableRtfString");
        xrRichText2.StylePriority.UseBorders = false;
        xrRichText2.StylePriority.UseBorderWidth = false;
        xrRichText2.StylePriority.UsePadding = false;
        //
        // xrTableRow14
        //
        xrTableRow14.Cells.AddRange(new XRTableCell[] { xrTableCell11 });
        xrTableRow14.Name = "xrTableRow14";
        resources.ApplyResources(xrTableRow14, "xrTableRow14");
        //
        // xrTableCell11
        //
        xrTableCell11.Borders = BorderSide.Top | BorderSide.Bottom;
        xrTableCell11.BorderWidth = 1F;
        xrTableCell11.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[AnswerDeadlineDate]") });
        xrTableCell11.Name = "xrTableCell11";
        xrTableCell11.Padding = new PaddingInfo(10F, 0F, 5F, 0F, 100F);
        xrTableCell11.StylePriority.UseBorders = false;
        xrTableCell11.StylePriority.UseBorderWidth = false;
        xrTableCell11.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell11, "xrTableCell11");
        //
        // xrTableRow15
        //
        xrTableRow15.Cells.AddRange(new XRTableCell[] { xrTableCell14, xrTableCell15, xrTableCell12 });
        xrTableRow15.Name = "xrTableRow15";
        resources.ApplyResources(xrTableRow15, "xrTableRow15");
        //
        // xrTableCell14
        //
        xrTableCell14.Borders = BorderSide.Bottom;
        xrTableCell14.Name = "xrTableCell14";
        xrTableCell14.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell14, "xrTableCell14");
        //
        // xrTableCell15
        //
        xrTableCell15.Name = "xrTableCell15";
        resources.ApplyResources(xrTableCell15, "xrTableCell15");
        //
        // xrTableCell12
        //
        xrTableCell12.Borders = BorderSide.Bottom;
        xrTableCell12.Name = "xrTableCell12";
        xrTableCell12.StylePriority.UseBorders = false;
        resources.ApplyResources(xrTableCell12, "xrTableCell12");
        //
        // xrTableRow16
        //
        xrTableRow16.Cells.AddRange(new XRTableCell[] { xrTableCell16, xrTableCell17, xrTableCell13 });
        xrTableRow16.Name = "xrTableRow16";
        resources.ApplyResources(xrTableRow16, "xrTableRow16");
        //
        // xrTableCell16
        //
        resources.ApplyResources(xrTableCell16, "xrTableCell16");
        xrTableCell16.Name = "xrTableCell16";
        xrTableCell16.StylePriority.UseFont = false;
        xrTableCell16.StylePriority.UseTextAlignment = false;
        //
        // xrTableCell17
        //
        xrTableCell17.Name = "xrTableCell17";
        resources.ApplyResources(xrTableCell17, "xrTableCell17");
        //
        // xrTableCell13
        //
        resources.ApplyResources(xrTableCell13, "xrTableCell13");
        xrTableCell13.Name = "xrTableCell13";
        xrTableCell13.StylePriority.UseFont = false;
        xrTableCell13.StylePriority.UseTextAlignment = false;
        //
        // xrLabel6
        //
        resources.ApplyResources(xrLabel6, "xrLabel6");
        xrLabel6.Name = "xrLabel6";
        xrLabel6.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel6.StylePriority.UseFont = false;
        xrLabel6.StylePriority.UseTextAlignment = false;
        //
        // xrTable1
        //
        xrTable1.Borders = BorderSide.None;
        resources.ApplyResources(xrTable1, "xrTable1");
        xrTable1.Name = "xrTable1";
        xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1, xrTableRow2, xrTableRow3, xrTableRow4 });
        xrTable1.StylePriority.UseBorders = false;
        //
        // xrTableRow1
        //
        xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2 });
        xrTableRow1.Name = "xrTableRow1";
        resources.ApplyResources(xrTableRow1, "xrTableRow1");
        //
        // xrTableCell1
        //
        xrTableCell1.Borders = BorderSide.All;
        xrTableCell1.Name = "xrTableCell1";
        xrTableCell1.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        xrTableCell1.StylePriority.UseBorders = false;
        xrTableCell1.StylePriority.UsePadding = false;
        xrTableCell1.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell1, "xrTableCell1");
        //
        // xrTableCell2
        //
        xrTableCell2.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
        xrTableCell2.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CustomerName]") });
        xrTableCell2.Name = "xrTableCell2";
        xrTableCell2.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        xrTableCell2.StylePriority.UseBorders = false;
        xrTableCell2.StylePriority.UsePadding = false;
        xrTableCell2.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell2, "xrTableCell2");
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
        xrTableCell3.Name = "xrTableCell3";
        xrTableCell3.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        xrTableCell3.StylePriority.UseBorders = false;
        xrTableCell3.StylePriority.UsePadding = false;
        xrTableCell3.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell3, "xrTableCell3");
        //
        // xrTableCell4
        //
        xrTableCell4.Borders = BorderSide.Right | BorderSide.Bottom;
        xrTableCell4.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Project].[Name]") });
        xrTableCell4.Name = "xrTableCell4";
        xrTableCell4.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        xrTableCell4.StylePriority.UseBorders = false;
        xrTableCell4.StylePriority.UsePadding = false;
        xrTableCell4.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell4, "xrTableCell4");
        //
        // xrTableRow3
        //
        xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell5, xrTableCell6 });
        xrTableRow3.Name = "xrTableRow3";
        resources.ApplyResources(xrTableRow3, "xrTableRow3");
        //
        // xrTableCell5
        //
        xrTableCell5.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        xrTableCell5.Name = "xrTableCell5";
        xrTableCell5.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        xrTableCell5.StylePriority.UseBorders = false;
        xrTableCell5.StylePriority.UsePadding = false;
        xrTableCell5.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell5, "xrTableCell5");
        //
        // xrTableCell6
        //
        xrTableCell6.Borders = BorderSide.Right | BorderSide.Bottom;
        xrTableCell6.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[WorkerName]") });
        xrTableCell6.Name = "xrTableCell6";
        xrTableCell6.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        xrTableCell6.StylePriority.UseBorders = false;
        xrTableCell6.StylePriority.UsePadding = false;
        xrTableCell6.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell6, "xrTableCell6");
        //
        // xrTableRow4
        //
        xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell7, xrTableCell8 });
        xrTableRow4.Name = "xrTableRow4";
        resources.ApplyResources(xrTableRow4, "xrTableRow4");
        //
        // xrTableCell7
        //
        xrTableCell7.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        xrTableCell7.Name = "xrTableCell7";
        xrTableCell7.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        xrTableCell7.StylePriority.UseBorders = false;
        xrTableCell7.StylePriority.UsePadding = false;
        xrTableCell7.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell7, "xrTableCell7");
        //
        // xrTableCell8
        //
        xrTableCell8.Borders = BorderSide.Right | BorderSide.Bottom;
        xrTableCell8.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Name]") });
        xrTableCell8.Name = "xrTableCell8";
        xrTableCell8.Padding = new PaddingInfo(5F, 0F, 0F, 0F, 100F);
        xrTableCell8.StylePriority.UseBorders = false;
        xrTableCell8.StylePriority.UsePadding = false;
        xrTableCell8.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell8, "xrTableCell8");
        //
        // xrLabel1
        //
        resources.ApplyResources(xrLabel1, "xrLabel1");
        xrLabel1.Name = "xrLabel1";
        xrLabel1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel1.StylePriority.UseFont = false;
        xrLabel1.StylePriority.UseTextAlignment = false;
        //
        // bindSrcAddition
        //
        bindSrcAddition.DataSource = typeof(AdditionReport);
        bindSrcAddition.Name = "bindSrcAddition";
        //
        // TopMargin
        //
        resources.ApplyResources(TopMargin, "TopMargin");
        TopMargin.Name = "TopMargin";
        TopMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
        //
        // BottomMargin
        //
        resources.ApplyResources(BottomMargin, "BottomMargin");
        BottomMargin.Name = "BottomMargin";
        BottomMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
        //
        // Specification
        //
        Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin });
        DataSource = bindSrcAddition;
        resources.ApplyResources(this, "$this");
        Version = "24.1";
        ((ISupportInitialize)xrTable3).EndInit();
        ((ISupportInitialize)xrRichText1).EndInit();
        ((ISupportInitialize)xrRichText2).EndInit();
        ((ISupportInitialize)xrTable1).EndInit();
        ((ISupportInitialize)bindSrcAddition).EndInit();
        ((ISupportInitialize)this).EndInit();
    }
}
