/*
 * Prints a measurement report with one detail section per entry of the model's Items, using a page
 * break after every entry except the last. A nested band walks each entry's Pictures in SequenceNr
 * order and prints each picture through a subreport that generates its own pages. The constructor
 * sets up the header and footer, then either hides the rich description or refits its RTF to the
 * cell width. It then hides the object rows or replaces blank object names, and binds the model
 * last.
 */
using System;
using System.ComponentModel;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using System.Linq;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.XtraReports.Measurement;

[Localization("cd335092-074c-4084-abd2-c689fe6fca35")]
public class XrMeasurement : XtraReport
{
    /// <summary>
    /// Owns bindSrcMeasurement (created with this container), so Dispose releases the data source
    /// along with it.
    /// </summary>
    private IContainer components;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private DetailBand Detail;
    private XRSubreport xrHeader;
    private XRSubreport xrFooter;
    private XRLabel title;
    /// <summary>
    /// Shared by the main report (member "Items") and DetailReport (member "Items.Pictures"), so
    /// both read the same model instance.
    /// </summary>
    private ObjectDataSource bindSrcMeasurement;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell4;
    private XRRichText xrRichText1;
    private XRTableRow xrTableRow3;
    private XRTableCell xrTableCell9;
    private XRTableCell xrTableCell11;
    private XRTableCell xrTableCell12;
    private XRTableRow xrTableRow4;
    private XRTableCell xrTableCell13;
    private XRTableCell xrTableCell15;
    private XRTableCell xrTableCell16;
    private XRTableRow xrTableRow5;
    private XRTableCell xrTableCell17;
    private XRTableCell xrTableCell19;
    private XRTableCell xrTableCell20;
    private XRTableRow xrTableRow6;
    private XRTableCell xrTableCell21;
    private XRTableCell xrTableCell23;
    private XRTableCell xrTableCell24;
    private XRTableRow xrTableRow7;
    private XRTableCell xrTableCell25;
    private XRTableCell xrTableCell27;
    private XRTableCell xrTableCell28;
    private XRLabel descriptionTitle;
    private XRRichText xrRichText2;
    private XRLabel docsTitle;
    private XRLabel docs;
    private DetailReportBand DetailReport;
    private DetailBand Detail1;
    private XRTableRow objectRow1;
    private XRTableCell cellObjectName;
    private XRTableCell xrTableCell32;
    private XRTableRow objectRow2;
    private XRTableCell xrTableCell33;
    private XRTableCell xrTableCell34;
    private XRTableCell xrTableCell36;
    private XRTableRow objectRow3;
    private XRTableCell xrTableCell37;
    private XRTableCell xrTableCell38;
    private XRTableCell xrTableCell40;
    private XRTableRow objectRow4;
    private XRTableCell xrTableCell41;
    private XRTableCell xrTableCell42;
    private XRTableCell xrTableCell44;
    private XRTableRow xrTableRow2;
    private XRTableCell xrTableCell5;
    private XRTableCell xrTableCell7;
    private XRTableCell xrTableCell8;
    private XRTableRow xrTableRow8;
    private XRTableCell xrTableCell2;
    /// <summary>
    /// Its ReportSource is an XrPicture that is refilled for every picture row by
    /// xrPicture_BeforePrint.
    /// </summary>
    private XRSubreport xrPicture;
    private XRTableCell xrTableCell1;

    public XrMeasurement(MeasurementReport model, IRichTextControllerFactory richTextFactory)
    {
        InitializeComponent();
        xrHeader.ReportSource = new XrHeader
        {
            AddProjectNumber = true,
            Company = model.Company,
            Project = model.Project,
            Addition = model.Addition,
            Container = xrHeader,
            HidePageNumber = true,
            ShowCustomerInfo = true,
        };
        xrFooter.ReportSource = new XrFooter
        {
            Company = model.Company,
            SpecialFirstPage = true,
            ShowSpecialPageNumber = true,
            Container = xrFooter,
        };

        xrPicture.ReportSource = new XrPicture();

        // With growth off and the rich text hidden, only the plain description bound to the cell
        // shows, kept to the cell's designed height.
        if (model.PrintOnlyFirstRow)
        {
            xrTableCell4.CanGrow = false;
            xrRichText1.Visible = false;
        }
        else
        {
            // The usable width is the cell width less 20; for example, a 500-wide cell fits tables
            // and images into 480.
            var width = (int)xrTableCell4.WidthF - 20;
            using (var ctrl = richTextFactory.Create())
            {
                foreach (var item in model.Items)
                {
                    // Overwrites each item's RTF in place, so the rich text bound to
                    // [Budget].[DescriptionRtf] prints the refitted version; the controller is
                    // disposed after the loop.
                    item.Budget.DescriptionRtf = ctrl.Rtf(item.Budget.DescriptionRtf)
                                                     .FitTables(width, 650)
                                                     .FitImages(width, 650)
                                                     .Rtf();
                }
            }
        }

        if (!model.PrintObjects)
        {
            // All four object rows are hidden together, so no object quantities or object name
            // print.
            objectRow3.Visible = objectRow4.Visible = objectRow2.Visible = objectRow1.Visible = false;
        }
        else
        {
            // Null, empty or listed names become the resource text, so cellObjectName never prints
            // them as they are.
            var noTags = new[] {@"Uspesifisert", @"Fra Connected"};
            foreach (var item in model.Items)
            {
                if (string.IsNullOrEmpty(item.ObjectName) || noTags.Contains(item.ObjectName))
                {
                    item.ObjectName = Resources.NoObjectReference;
                }
            }
        }

        // Bound after the items are rewritten, so every band reads the adjusted values.
        bindSrcMeasurement.DataSource = model;
    }
    /// <summary>
    /// Runs for each Items.Pictures row; if the current row is not a MeasurementItemPicture, the as
    /// cast passes null to SetPicture.
    /// </summary>
    private void xrPicture_BeforePrint(object sender, CancelEventArgs e)
    {
        ((XrPicture) xrPicture.ReportSource).SetPicture(DetailReport.GetCurrentRow() as MeasurementItemPicture);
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
    /// Cell texts are bound to each item's fields. DetailCountOnEmptyDataSource is 0 on the report
    /// and on DetailReport, so an empty Items or Pictures list prints no detail rows.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrMeasurement));
        TopMargin = new TopMarginBand();
        xrHeader = new XRSubreport();
        BottomMargin = new BottomMarginBand();
        xrFooter = new XRSubreport();
        Detail = new DetailBand();
        docs = new XRLabel();
        docsTitle = new XRLabel();
        xrRichText2 = new XRRichText();
        descriptionTitle = new XRLabel();
        xrTable1 = new XRTable();
        xrTableRow2 = new XRTableRow();
        xrTableCell5 = new XRTableCell();
        xrTableCell7 = new XRTableCell();
        xrTableCell8 = new XRTableCell();
        xrTableRow8 = new XRTableRow();
        xrTableCell2 = new XRTableCell();
        xrTableRow1 = new XRTableRow();
        xrTableCell4 = new XRTableCell();
        xrRichText1 = new XRRichText();
        xrTableRow3 = new XRTableRow();
        xrTableCell9 = new XRTableCell();
        xrTableCell11 = new XRTableCell();
        xrTableCell12 = new XRTableCell();
        xrTableRow4 = new XRTableRow();
        xrTableCell13 = new XRTableCell();
        xrTableCell15 = new XRTableCell();
        xrTableCell16 = new XRTableCell();
        xrTableRow5 = new XRTableRow();
        xrTableCell17 = new XRTableCell();
        xrTableCell19 = new XRTableCell();
        xrTableCell20 = new XRTableCell();
        xrTableRow6 = new XRTableRow();
        xrTableCell21 = new XRTableCell();
        xrTableCell23 = new XRTableCell();
        xrTableCell24 = new XRTableCell();
        xrTableRow7 = new XRTableRow();
        xrTableCell25 = new XRTableCell();
        xrTableCell27 = new XRTableCell();
        xrTableCell28 = new XRTableCell();
        objectRow1 = new XRTableRow();
        xrTableCell1 = new XRTableCell();
        cellObjectName = new XRTableCell();
        xrTableCell32 = new XRTableCell();
        objectRow2 = new XRTableRow();
        xrTableCell33 = new XRTableCell();
        xrTableCell34 = new XRTableCell();
        xrTableCell36 = new XRTableCell();
        objectRow3 = new XRTableRow();
        xrTableCell37 = new XRTableCell();
        xrTableCell38 = new XRTableCell();
        xrTableCell40 = new XRTableCell();
        objectRow4 = new XRTableRow();
        xrTableCell41 = new XRTableCell();
        xrTableCell42 = new XRTableCell();
        xrTableCell44 = new XRTableCell();
        title = new XRLabel();
        DetailReport = new DetailReportBand();
        Detail1 = new DetailBand();
        xrPicture = new XRSubreport();
        bindSrcMeasurement = new ObjectDataSource(components);
        ((ISupportInitialize)xrRichText2).BeginInit();
        ((ISupportInitialize)xrTable1).BeginInit();
        ((ISupportInitialize)xrRichText1).BeginInit();
        ((ISupportInitialize)bindSrcMeasurement).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        // 
        // TopMargin
        // 
        TopMargin.Controls.AddRange(new XRControl[] { xrHeader });
        resources.ApplyResources(TopMargin, "TopMargin");
        TopMargin.Name = "TopMargin";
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
        // 
        // xrFooter
        // 
        resources.ApplyResources(xrFooter, "xrFooter");
        xrFooter.Name = "xrFooter";
        // 
        // Detail
        // 
        Detail.Controls.AddRange(new XRControl[] { docs, docsTitle, xrRichText2, descriptionTitle, xrTable1, title });
        resources.ApplyResources(Detail, "Detail");
        Detail.Name = "Detail";
        Detail.PageBreak = PageBreak.AfterBandExceptLastEntry;
        // 
        // docs
        // 
        docs.CanShrink = true;
        docs.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "Join([Documents], NewLine())")});
        resources.ApplyResources(docs, "docs");
        docs.Multiline = true;
        docs.Name = "docs";
        docs.Padding = new PaddingInfo(30F, 2F, 0F, 0F, 100F);
        docs.StylePriority.UsePadding = false;
        // 
        // docsTitle
        // 
        docsTitle.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Documents].Count()"),
            new ExpressionBinding("BeforePrint", "Visible", "[Documents].Count()>0")});
        resources.ApplyResources(docsTitle, "docsTitle");
        docsTitle.Multiline = true;
        docsTitle.Name = "docsTitle";
        docsTitle.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        docsTitle.StylePriority.UseFont = false;
        docsTitle.StylePriority.UseTextAlignment = false;
        // 
        // xrRichText2
        // 
        xrRichText2.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Rtf", "[DescriptionRtf]")});
        resources.ApplyResources(xrRichText2, "xrRichText2");
        xrRichText2.Name = "xrRichText2";
        xrRichText2.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrRichText2.SerializableRtfString = resources.GetString("xrRichText2.SerializableRtfString");
        // 
        // descriptionTitle
        // 
        descriptionTitle.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Visible", "!IsNullOrEmpty([DescriptionRtf])")});
        resources.ApplyResources(descriptionTitle, "descriptionTitle");
        descriptionTitle.Multiline = true;
        descriptionTitle.Name = "descriptionTitle";
        descriptionTitle.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        descriptionTitle.StylePriority.UseFont = false;
        descriptionTitle.StylePriority.UseTextAlignment = false;
        // 
        // xrTable1
        // 
        resources.ApplyResources(xrTable1, "xrTable1");
        xrTable1.Name = "xrTable1";
        xrTable1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 96F);
        xrTable1.Rows.AddRange(new XRTableRow[] {
            xrTableRow2, xrTableRow8, xrTableRow1, xrTableRow3, xrTableRow4, xrTableRow5,
            xrTableRow6, xrTableRow7, objectRow1, objectRow2, objectRow3, objectRow4});
        // 
        // xrTableRow2
        // 
        xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell5, xrTableCell7, xrTableCell8 });
        xrTableRow2.Name = "xrTableRow2";
        resources.ApplyResources(xrTableRow2, "xrTableRow2");
        // 
        // xrTableCell5
        // 
        resources.ApplyResources(xrTableCell5, "xrTableCell5");
        xrTableCell5.Multiline = true;
        xrTableCell5.Name = "xrTableCell5";
        xrTableCell5.StylePriority.UseFont = false;
        // 
        // xrTableCell7
        // 
        xrTableCell7.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Date]")});
        resources.ApplyResources(xrTableCell7, "xrTableCell7");
        xrTableCell7.Multiline = true;
        xrTableCell7.Name = "xrTableCell7";
        xrTableCell7.StylePriority.UseFont = false;
        xrTableCell7.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell8
        // 
        xrTableCell8.Multiline = true;
        xrTableCell8.Name = "xrTableCell8";
        resources.ApplyResources(xrTableCell8, "xrTableCell8");
        // 
        // xrTableRow8
        // 
        xrTableRow8.Cells.AddRange(new XRTableCell[] { xrTableCell2 });
        xrTableRow8.Name = "xrTableRow8";
        resources.ApplyResources(xrTableRow8, "xrTableRow8");
        // 
        // xrTableCell2
        // 
        xrTableCell2.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[WorkCode]")});
        resources.ApplyResources(xrTableCell2, "xrTableCell2");
        xrTableCell2.Multiline = true;
        xrTableCell2.Name = "xrTableCell2";
        xrTableCell2.StylePriority.UseFont = false;
        // 
        // xrTableRow1
        // 
        xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell4 });
        xrTableRow1.Name = "xrTableRow1";
        resources.ApplyResources(xrTableRow1, "xrTableRow1");
        // 
        // xrTableCell4
        // 
        xrTableCell4.CanShrink = true;
        xrTableCell4.Controls.AddRange(new XRControl[] { xrRichText1 });
        xrTableCell4.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[DescriptionPlain]")});
        xrTableCell4.Multiline = true;
        xrTableCell4.Name = "xrTableCell4";
        xrTableCell4.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrTableCell4.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell4, "xrTableCell4");
        // 
        // xrRichText1
        // 
        xrRichText1.CanShrink = true;
        xrRichText1.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Rtf", "[Budget].[DescriptionRtf]")});
        resources.ApplyResources(xrRichText1, "xrRichText1");
        xrRichText1.Name = "xrRichText1";
        xrRichText1.Padding = new PaddingInfo(2F, 2F, 0F, 15F, 100F);
        xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
        xrRichText1.StylePriority.UsePadding = false;
        // 
        // xrTableRow3
        // 
        xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell9, xrTableCell11, xrTableCell12 });
        xrTableRow3.Name = "xrTableRow3";
        resources.ApplyResources(xrTableRow3, "xrTableRow3");
        // 
        // xrTableCell9
        // 
        resources.ApplyResources(xrTableCell9, "xrTableCell9");
        xrTableCell9.Multiline = true;
        xrTableCell9.Name = "xrTableCell9";
        xrTableCell9.StylePriority.UseFont = false;
        // 
        // xrTableCell11
        // 
        xrTableCell11.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Quantity]")});
        resources.ApplyResources(xrTableCell11, "xrTableCell11");
        xrTableCell11.Multiline = true;
        xrTableCell11.Name = "xrTableCell11";
        xrTableCell11.StylePriority.UseFont = false;
        xrTableCell11.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell12
        // 
        xrTableCell12.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[UnitName]")});
        resources.ApplyResources(xrTableCell12, "xrTableCell12");
        xrTableCell12.Multiline = true;
        xrTableCell12.Name = "xrTableCell12";
        xrTableCell12.StylePriority.UseFont = false;
        xrTableCell12.StylePriority.UseTextAlignment = false;
        // 
        // xrTableRow4
        // 
        xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell13, xrTableCell15, xrTableCell16 });
        xrTableRow4.Name = "xrTableRow4";
        resources.ApplyResources(xrTableRow4, "xrTableRow4");
        // 
        // xrTableCell13
        // 
        resources.ApplyResources(xrTableCell13, "xrTableCell13");
        xrTableCell13.Multiline = true;
        xrTableCell13.Name = "xrTableCell13";
        xrTableCell13.StylePriority.UseFont = false;
        // 
        // xrTableCell15
        // 
        xrTableCell15.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[PrevQuantity]")});
        resources.ApplyResources(xrTableCell15, "xrTableCell15");
        xrTableCell15.Multiline = true;
        xrTableCell15.Name = "xrTableCell15";
        xrTableCell15.StylePriority.UseFont = false;
        xrTableCell15.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell16
        // 
        xrTableCell16.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[UnitName]")});
        resources.ApplyResources(xrTableCell16, "xrTableCell16");
        xrTableCell16.Multiline = true;
        xrTableCell16.Name = "xrTableCell16";
        xrTableCell16.StylePriority.UseFont = false;
        xrTableCell16.StylePriority.UseTextAlignment = false;
        // 
        // xrTableRow5
        // 
        xrTableRow5.Cells.AddRange(new XRTableCell[] { xrTableCell17, xrTableCell19, xrTableCell20 });
        xrTableRow5.Name = "xrTableRow5";
        resources.ApplyResources(xrTableRow5, "xrTableRow5");
        // 
        // xrTableCell17
        // 
        resources.ApplyResources(xrTableCell17, "xrTableCell17");
        xrTableCell17.Multiline = true;
        xrTableCell17.Name = "xrTableCell17";
        xrTableCell17.StylePriority.UseFont = false;
        // 
        // xrTableCell19
        // 
        xrTableCell19.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[TotalQuantity]")});
        resources.ApplyResources(xrTableCell19, "xrTableCell19");
        xrTableCell19.Multiline = true;
        xrTableCell19.Name = "xrTableCell19";
        xrTableCell19.StylePriority.UseFont = false;
        xrTableCell19.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell20
        // 
        xrTableCell20.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[UnitName]")});
        resources.ApplyResources(xrTableCell20, "xrTableCell20");
        xrTableCell20.Multiline = true;
        xrTableCell20.Name = "xrTableCell20";
        xrTableCell20.StylePriority.UseFont = false;
        xrTableCell20.StylePriority.UseTextAlignment = false;
        // 
        // xrTableRow6
        // 
        xrTableRow6.Cells.AddRange(new XRTableCell[] { xrTableCell21, xrTableCell23, xrTableCell24 });
        xrTableRow6.Name = "xrTableRow6";
        resources.ApplyResources(xrTableRow6, "xrTableRow6");
        // 
        // xrTableCell21
        // 
        resources.ApplyResources(xrTableCell21, "xrTableCell21");
        xrTableCell21.Multiline = true;
        xrTableCell21.Name = "xrTableCell21";
        xrTableCell21.StylePriority.UseFont = false;
        // 
        // xrTableCell23
        // 
        xrTableCell23.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[PostPercent]")});
        resources.ApplyResources(xrTableCell23, "xrTableCell23");
        xrTableCell23.Multiline = true;
        xrTableCell23.Name = "xrTableCell23";
        xrTableCell23.StylePriority.UseFont = false;
        xrTableCell23.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell24
        // 
        resources.ApplyResources(xrTableCell24, "xrTableCell24");
        xrTableCell24.Multiline = true;
        xrTableCell24.Name = "xrTableCell24";
        xrTableCell24.StylePriority.UseFont = false;
        xrTableCell24.StylePriority.UseTextAlignment = false;
        // 
        // xrTableRow7
        // 
        xrTableRow7.Cells.AddRange(new XRTableCell[] { xrTableCell25, xrTableCell27, xrTableCell28 });
        xrTableRow7.Name = "xrTableRow7";
        resources.ApplyResources(xrTableRow7, "xrTableRow7");
        // 
        // xrTableCell25
        // 
        resources.ApplyResources(xrTableCell25, "xrTableCell25");
        xrTableCell25.Multiline = true;
        xrTableCell25.Name = "xrTableCell25";
        xrTableCell25.StylePriority.UseFont = false;
        // 
        // xrTableCell27
        // 
        xrTableCell27.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[Quantity]")});
        resources.ApplyResources(xrTableCell27, "xrTableCell27");
        xrTableCell27.Multiline = true;
        xrTableCell27.Name = "xrTableCell27";
        xrTableCell27.StylePriority.UseFont = false;
        xrTableCell27.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell28
        // 
        xrTableCell28.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[UnitName]")});
        resources.ApplyResources(xrTableCell28, "xrTableCell28");
        xrTableCell28.Multiline = true;
        xrTableCell28.Name = "xrTableCell28";
        xrTableCell28.StylePriority.UseFont = false;
        xrTableCell28.StylePriority.UseTextAlignment = false;
        // 
        // objectRow1
        // 
        objectRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, cellObjectName, xrTableCell32 });
        objectRow1.Name = "objectRow1";
        resources.ApplyResources(objectRow1, "objectRow1");
        // 
        // xrTableCell1
        // 
        resources.ApplyResources(xrTableCell1, "xrTableCell1");
        xrTableCell1.Multiline = true;
        xrTableCell1.Name = "xrTableCell1";
        xrTableCell1.Padding = new PaddingInfo(2F, 2F, 15F, 0F, 100F);
        xrTableCell1.StylePriority.UseFont = false;
        xrTableCell1.StylePriority.UsePadding = false;
        xrTableCell1.StylePriority.UseTextAlignment = false;
        // 
        // cellObjectName
        // 
        cellObjectName.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ObjectName]")});
        resources.ApplyResources(cellObjectName, "cellObjectName");
        cellObjectName.Multiline = true;
        cellObjectName.Name = "cellObjectName";
        cellObjectName.Padding = new PaddingInfo(2F, 2F, 15F, 0F, 100F);
        cellObjectName.StylePriority.UseFont = false;
        cellObjectName.StylePriority.UsePadding = false;
        cellObjectName.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell32
        // 
        resources.ApplyResources(xrTableCell32, "xrTableCell32");
        xrTableCell32.Multiline = true;
        xrTableCell32.Name = "xrTableCell32";
        xrTableCell32.Padding = new PaddingInfo(2F, 2F, 15F, 0F, 100F);
        xrTableCell32.StylePriority.UseFont = false;
        xrTableCell32.StylePriority.UsePadding = false;
        xrTableCell32.StylePriority.UseTextAlignment = false;
        // 
        // objectRow2
        // 
        objectRow2.Cells.AddRange(new XRTableCell[] { xrTableCell33, xrTableCell34, xrTableCell36 });
        objectRow2.Name = "objectRow2";
        resources.ApplyResources(objectRow2, "objectRow2");
        // 
        // xrTableCell33
        // 
        resources.ApplyResources(xrTableCell33, "xrTableCell33");
        xrTableCell33.Multiline = true;
        xrTableCell33.Name = "xrTableCell33";
        xrTableCell33.StylePriority.UseFont = false;
        // 
        // xrTableCell34
        // 
        xrTableCell34.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ObjectQuantity]")});
        resources.ApplyResources(xrTableCell34, "xrTableCell34");
        xrTableCell34.Multiline = true;
        xrTableCell34.Name = "xrTableCell34";
        xrTableCell34.StylePriority.UseFont = false;
        xrTableCell34.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell36
        // 
        xrTableCell36.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[UnitName]")});
        resources.ApplyResources(xrTableCell36, "xrTableCell36");
        xrTableCell36.Multiline = true;
        xrTableCell36.Name = "xrTableCell36";
        xrTableCell36.StylePriority.UseFont = false;
        xrTableCell36.StylePriority.UseTextAlignment = false;
        // 
        // objectRow3
        // 
        objectRow3.Cells.AddRange(new XRTableCell[] { xrTableCell37, xrTableCell38, xrTableCell40 });
        objectRow3.Name = "objectRow3";
        resources.ApplyResources(objectRow3, "objectRow3");
        // 
        // xrTableCell37
        // 
        resources.ApplyResources(xrTableCell37, "xrTableCell37");
        xrTableCell37.Multiline = true;
        xrTableCell37.Name = "xrTableCell37";
        xrTableCell37.StylePriority.UseFont = false;
        // 
        // xrTableCell38
        // 
        xrTableCell38.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ObjectPrevQuantity]")});
        resources.ApplyResources(xrTableCell38, "xrTableCell38");
        xrTableCell38.Multiline = true;
        xrTableCell38.Name = "xrTableCell38";
        xrTableCell38.StylePriority.UseFont = false;
        xrTableCell38.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell40
        // 
        xrTableCell40.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[UnitName]")});
        resources.ApplyResources(xrTableCell40, "xrTableCell40");
        xrTableCell40.Multiline = true;
        xrTableCell40.Name = "xrTableCell40";
        xrTableCell40.StylePriority.UseFont = false;
        xrTableCell40.StylePriority.UseTextAlignment = false;
        // 
        // objectRow4
        // 
        objectRow4.Cells.AddRange(new XRTableCell[] { xrTableCell41, xrTableCell42, xrTableCell44 });
        objectRow4.Name = "objectRow4";
        resources.ApplyResources(objectRow4, "objectRow4");
        // 
        // xrTableCell41
        // 
        resources.ApplyResources(xrTableCell41, "xrTableCell41");
        xrTableCell41.Multiline = true;
        xrTableCell41.Name = "xrTableCell41";
        xrTableCell41.StylePriority.UseFont = false;
        // 
        // xrTableCell42
        // 
        xrTableCell42.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[ObjectTotalQuantity]")});
        resources.ApplyResources(xrTableCell42, "xrTableCell42");
        xrTableCell42.Multiline = true;
        xrTableCell42.Name = "xrTableCell42";
        xrTableCell42.StylePriority.UseFont = false;
        xrTableCell42.StylePriority.UseTextAlignment = false;
        // 
        // xrTableCell44
        // 
        xrTableCell44.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[Budget].[UnitName]")});
        resources.ApplyResources(xrTableCell44, "xrTableCell44");
        xrTableCell44.Multiline = true;
        xrTableCell44.Name = "xrTableCell44";
        xrTableCell44.StylePriority.UseFont = false;
        xrTableCell44.StylePriority.UseTextAlignment = false;
        // 
        // title
        // 
        title.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "[MeasurementPost]")});
        resources.ApplyResources(title, "title");
        title.Multiline = true;
        title.Name = "title";
        title.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        title.StylePriority.UseFont = false;
        title.StylePriority.UseTextAlignment = false;
        // 
        // DetailReport
        // 
        DetailReport.Bands.AddRange(new Band[] { Detail1 });
        DetailReport.DataMember = "Items.Pictures";
        DetailReport.DataSource = bindSrcMeasurement;
        DetailReport.Level = 0;
        DetailReport.Name = "DetailReport";
        DetailReport.ReportPrintOptions.DetailCountOnEmptyDataSource = 0;
        // 
        // Detail1
        // 
        Detail1.Controls.AddRange(new XRControl[] { xrPicture });
        Detail1.Name = "Detail1";
        Detail1.SortFields.AddRange(new GroupField[] {
            new GroupField("SequenceNr", XRColumnSortOrder.Ascending)});
        // 
        // xrPicture
        // 
        xrPicture.GenerateOwnPages = true;
        resources.ApplyResources(xrPicture, "xrPicture");
        xrPicture.Name = "xrPicture";
        xrPicture.BeforePrint += new BeforePrintEventHandler(xrPicture_BeforePrint);
        // 
        // bindSrcMeasurement
        // 
        bindSrcMeasurement.DataSource = typeof(MeasurementReport);
        bindSrcMeasurement.Name = "bindSrcMeasurement";
        // 
        // XrMeasurement
        // 
        Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail, DetailReport });
        ComponentStorage.AddRange(new IComponent[] { bindSrcMeasurement });
        DataMember = "Items";
        DataSource = bindSrcMeasurement;
        resources.ApplyResources(this, "$this");
        ReportPrintOptions.DetailCountOnEmptyDataSource = 0;
        Version = "24.2";
        ((ISupportInitialize)xrRichText2).EndInit();
        ((ISupportInitialize)xrTable1).EndInit();
        ((ISupportInitialize)xrRichText1).EndInit();
        ((ISupportInitialize)bindSrcMeasurement).EndInit();
        ((ISupportInitialize)this).EndInit();
    }
}
