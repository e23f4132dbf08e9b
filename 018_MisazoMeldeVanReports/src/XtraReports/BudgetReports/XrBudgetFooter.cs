/*
 * Builds a totals footer for a budget report from a BudgetReport model. The constructor sums post
 * prices, VAT and optional posts into table cells, then removes rows that the layout flags turn
 * off, and adds a label with risk and markup totals for offer budgets. The page count cell is
 * filled only at print time through its PrintOnPage handler.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

[Localization("79990517-1da8-492d-89df-0a3bc4520923")]
public sealed class XrBudgetFooter : XtraReport
{
    private IContainer components;
    private DetailBand Detail;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTableCell cellPostPrice;
    private XRTableRow rowVatAmount;
    private XRTableCell xrTableCell4;
    private XRTableCell cellVatAmount;
    private XRTableRow rowVatIncluded;
    private XRTableCell xrTableCell7;
    private XRTableCell cellVatIncluded;
    private XRTableRow xrTableRow4;
    private XRTableCell xrTableCell10;
    private XRTableCell xrTableCell12;
    private XRTableRow xrTableRow5;
    private XRTableCell xrTableCell13;
    private XRTableCell cellCount;
    private XRTableRow xrTableRow6;
    private XRTableCell xrTableCell16;
    private XRTableCell cellPages;
    private XRTableRow rowOptionalTotal;
    private XRTableCell xrTableCell3;
    private XRTableCell cellOptionalTotal;

    /// <summary>
    /// Layout types 2, 4 and 5 and any totals flag print the footer.
    /// </summary>
    internal static bool IsPrinted(BudgetReport model) =>
        model.Layout.Type is 2 or 4 or 5 || model.Layout.Mva || model.Layout.Totals || model.Layout.OptionalTotals;

    /// <summary>
    /// The steps rely on InitializeComponent having created every row and cell first; each removal
    /// block measures its row heights before removing those rows.
    /// </summary>
    public XrBudgetFooter(BudgetReport model)
    {
        InitializeComponent();

        // Offer layouts keep the VAT and totals rows even when the Mva or Totals flags are off.
        var isOffer = model.Layout.Type is (byte) ReportType.OfferBudget or (byte) ReportType.OfferTimeoutReport
            or (byte) ReportType.OfferSeqTimeoutReport;

        // Unless OnlyOptional is set, optional and alternative posts are left out of the sums. For
        // example, posts of 100 (regular), 50 (optional) and 30 (alternative) give a post price
        // total of 100.
        var budgets = model.OnlyOptional
            ? model.Budgets.ToArray()
            : model.Budgets.Where(p => p.IsOptional == false && p.IsAlternative == false).ToArray();

        // The optional total always sums the optional posts in model.Budgets, not the filtered
        // array. "n2" gives two decimals with group separators in the current culture, e.g. 1234.5
        // becomes "1,234.50" under en-US.
        cellOptionalTotal.Text = model.Budgets.Where(p => p.IsOptional).Sum(p => p.PostPrice).ToString("n2");
        cellPostPrice.Text = budgets.Sum(p => p.PostPrice).ToString("n2");
        cellVatAmount.Text = budgets.Sum(p => p.VatAmount).ToString("n2");
        cellVatIncluded.Text = budgets.Sum(p => p.VatIncluded).ToString("n2");
        // The count covers every post, including those left out of the sums above.
        cellCount.Text = model.Budgets.Count.ToString();

        if (model.OnlyOptional)
            xrTableCell1.Text = Resources.SumOptionalPosts + ":";

        if (!model.Layout.Mva && !isOffer)
        {
            // Both the table and the Detail band shrink by the removed rows' heights, so no blank
            // gap is left where the rows were.
            xrTable1.BeginInit();
            var heightAdj = rowVatAmount.HeightF + rowVatIncluded.HeightF;
            xrTable1.Rows.Remove(rowVatAmount);
            xrTable1.Rows.Remove(rowVatIncluded);
            xrTable1.HeightF -= heightAdj;
            Detail.HeightF -= heightAdj;
            xrTable1.EndInit();
        }

        if (!model.Layout.OptionalTotals)
        {
            xrTable1.BeginInit();
            var heightAdj = rowOptionalTotal.HeightF;
            xrTable1.Rows.Remove(rowOptionalTotal);
            xrTable1.HeightF -= heightAdj;
            Detail.HeightF -= heightAdj;
            xrTable1.EndInit();
        }

        if (!model.Layout.Totals && !isOffer)
        {
            xrTable1.BeginInit();
            // This block removes the post price, count and pages rows together, along with the row
            // between them.
            var heightAdj = xrTableRow1.HeightF + xrTableRow4.HeightF + xrTableRow5.HeightF + xrTableRow6.HeightF;
            xrTable1.Rows.Remove(xrTableRow1);
            xrTable1.Rows.Remove(xrTableRow4);
            xrTable1.Rows.Remove(xrTableRow5);
            xrTable1.Rows.Remove(xrTableRow6);
            xrTable1.HeightF -= heightAdj;
            Detail.HeightF -= heightAdj;
            xrTable1.EndInit();
        }

        if (model.Layout.Type == (byte) ReportType.OfferBudget)
        {
            // "Risiko Påslag" should only be displayed if there is a Risk1 or Risk2
            if (model.Budgets.Any(p => p.Risk1Percent != 0 || p.Risk2Percent != 0))
            {
                // The label appears when any post has a nonzero risk percent, but each risk entry
                // shows only if its summed amount is nonzero. If Risk1 sums to 0 and Risk2 to 150,
                // the text reads "Risk2 = 150.00; Påslag = …; Total påslag = …".
                var riskTotals = new List<string>();
                var risk1Total = model.Budgets.Sum(p => p.Risk1Amount);
                var risk2Total = model.Budgets.Sum(p => p.Risk2Amount);

                if (risk1Total != 0)
                    riskTotals.Add($"Risk1 = {risk1Total:n2}");
                if (risk2Total != 0)
                    riskTotals.Add($"Risk2 = {risk2Total:n2}");
                riskTotals.Add($"Påslag = {model.Budgets.Sum(p => p.MarkupAmount):n2}");
                riskTotals.Add($"Total påslag = {model.Budgets.Sum(p => p.ContributionMargin):n2}");
                var text = new XRLabel()
                {
                    Text = string.Join("; ", riskTotals),
                    LocationF = new PointF(550f, 20f),
                    SizeF = new SizeF(500f, 25f),
                    TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                    Font = new DXFont(Font.Name, 10f, DXFontStyle.Bold)
                };

                // The label is placed at a fixed position inside the Detail band, beside the
                // table.
                Detail.Controls.Add(text);
            }
        }
    }

    /// <summary>
    /// The total page count is known only while the document prints, so the constructor can't set
    /// it.
    /// </summary>
    private void cellPages_PrintOnPage(object sender, PrintOnPageEventArgs e) 
        => cellPages.Text = e.PageCount.ToString();

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sizes, positions and texts come from localized resources. The row order added to xrTable1
    /// sets the print order of the rows.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrBudgetFooter));
        Detail = new DetailBand();
        xrTable1 = new XRTable();
        xrTableRow1 = new XRTableRow();
        xrTableCell1 = new XRTableCell();
        cellPostPrice = new XRTableCell();
        rowVatAmount = new XRTableRow();
        xrTableCell4 = new XRTableCell();
        cellVatAmount = new XRTableCell();
        rowVatIncluded = new XRTableRow();
        xrTableCell7 = new XRTableCell();
        cellVatIncluded = new XRTableCell();
        xrTableRow4 = new XRTableRow();
        xrTableCell10 = new XRTableCell();
        xrTableCell12 = new XRTableCell();
        rowOptionalTotal = new XRTableRow();
        xrTableCell3 = new XRTableCell();
        cellOptionalTotal = new XRTableCell();
        xrTableRow5 = new XRTableRow();
        xrTableCell13 = new XRTableCell();
        cellCount = new XRTableCell();
        xrTableRow6 = new XRTableRow();
        xrTableCell16 = new XRTableCell();
        cellPages = new XRTableCell();
        TopMargin = new TopMarginBand();
        BottomMargin = new BottomMarginBand();
        ((ISupportInitialize) xrTable1).BeginInit();
        ((ISupportInitialize) this).BeginInit();
        // 
        // Detail
        // 
        Detail.Controls.AddRange(new XRControl[] { xrTable1 });
        resources.ApplyResources(Detail, "Detail");
        Detail.KeepTogether = true;
        Detail.Name = "Detail";
        Detail.Padding = new PaddingInfo(0f, 0f, 0f, 0f, 100f);
        // 
        // xrTable1
        // 
        resources.ApplyResources(xrTable1, "xrTable1");
        xrTable1.Name = "xrTable1";
        xrTable1.Rows.AddRange(new XRTableRow[]
        {
            xrTableRow1, rowVatAmount, rowVatIncluded, xrTableRow4, rowOptionalTotal, xrTableRow5, xrTableRow6
        });
        // 
        // xrTableRow1
        // 
        xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, cellPostPrice });
        xrTableRow1.Name = "xrTableRow1";
        resources.ApplyResources(xrTableRow1, "xrTableRow1");
        // 
        // xrTableCell1
        // 
        xrTableCell1.Name = "xrTableCell1";
        xrTableCell1.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        xrTableCell1.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell1, "xrTableCell1");
        // 
        // cellPostPrice
        // 
        cellPostPrice.Name = "cellPostPrice";
        cellPostPrice.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        cellPostPrice.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(cellPostPrice, "cellPostPrice");
        // 
        // rowVatAmount
        // 
        rowVatAmount.Cells.AddRange(new XRTableCell[] { xrTableCell4, cellVatAmount });
        rowVatAmount.Name = "rowVatAmount";
        resources.ApplyResources(rowVatAmount, "rowVatAmount");
        // 
        // xrTableCell4
        // 
        xrTableCell4.Name = "xrTableCell4";
        xrTableCell4.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        xrTableCell4.StylePriority.UsePadding = false;
        xrTableCell4.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell4, "xrTableCell4");
        // 
        // cellVatAmount
        // 
        cellVatAmount.Name = "cellVatAmount";
        cellVatAmount.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        cellVatAmount.StylePriority.UsePadding = false;
        cellVatAmount.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(cellVatAmount, "cellVatAmount");
        // 
        // rowVatIncluded
        // 
        rowVatIncluded.Cells.AddRange(new XRTableCell[] { xrTableCell7, cellVatIncluded });
        rowVatIncluded.Name = "rowVatIncluded";
        resources.ApplyResources(rowVatIncluded, "rowVatIncluded");
        // 
        // xrTableCell7
        // 
        xrTableCell7.Name = "xrTableCell7";
        xrTableCell7.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        xrTableCell7.StylePriority.UsePadding = false;
        xrTableCell7.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell7, "xrTableCell7");
        // 
        // cellVatIncluded
        // 
        cellVatIncluded.Borders = BorderSide.Top;
        cellVatIncluded.Name = "cellVatIncluded";
        cellVatIncluded.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        cellVatIncluded.StylePriority.UseBorders = false;
        cellVatIncluded.StylePriority.UsePadding = false;
        cellVatIncluded.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(cellVatIncluded, "cellVatIncluded");
        // 
        // xrTableRow4
        // 
        xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell10, xrTableCell12 });
        xrTableRow4.Name = "xrTableRow4";
        resources.ApplyResources(xrTableRow4, "xrTableRow4");
        // 
        // xrTableCell10
        // 
        xrTableCell10.Name = "xrTableCell10";
        xrTableCell10.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        xrTableCell10.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell10, "xrTableCell10");
        // 
        // xrTableCell12
        // 
        xrTableCell12.Name = "xrTableCell12";
        xrTableCell12.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        xrTableCell12.StylePriority.UsePadding = false;
        resources.ApplyResources(xrTableCell12, "xrTableCell12");
        // 
        // rowOptionalTotal
        // 
        rowOptionalTotal.Cells.AddRange(new XRTableCell[] { xrTableCell3, cellOptionalTotal });
        rowOptionalTotal.Name = "rowOptionalTotal";
        resources.ApplyResources(rowOptionalTotal, "rowOptionalTotal");
        // 
        // xrTableCell3
        // 
        xrTableCell3.Name = "xrTableCell3";
        xrTableCell3.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        xrTableCell3.StylePriority.UsePadding = false;
        xrTableCell3.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell3, "xrTableCell3");
        // 
        // cellOptionalTotal
        // 
        cellOptionalTotal.Name = "cellOptionalTotal";
        cellOptionalTotal.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        cellOptionalTotal.StylePriority.UsePadding = false;
        cellOptionalTotal.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(cellOptionalTotal, "cellOptionalTotal");
        // 
        // xrTableRow5
        // 
        xrTableRow5.Cells.AddRange(new XRTableCell[] { xrTableCell13, cellCount });
        xrTableRow5.Name = "xrTableRow5";
        resources.ApplyResources(xrTableRow5, "xrTableRow5");
        // 
        // xrTableCell13
        // 
        xrTableCell13.Name = "xrTableCell13";
        xrTableCell13.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        xrTableCell13.StylePriority.UsePadding = false;
        xrTableCell13.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell13, "xrTableCell13");
        // 
        // cellCount
        // 
        cellCount.Name = "cellCount";
        cellCount.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        cellCount.StylePriority.UsePadding = false;
        cellCount.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(cellCount, "cellCount");
        // 
        // xrTableRow6
        // 
        xrTableRow6.Cells.AddRange(new XRTableCell[] { xrTableCell16, cellPages });
        xrTableRow6.Name = "xrTableRow6";
        resources.ApplyResources(xrTableRow6, "xrTableRow6");
        // 
        // xrTableCell16
        // 
        xrTableCell16.Name = "xrTableCell16";
        xrTableCell16.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        xrTableCell16.StylePriority.UsePadding = false;
        xrTableCell16.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell16, "xrTableCell16");
        // 
        // cellPages
        // 
        cellPages.Name = "cellPages";
        cellPages.Padding = new PaddingInfo(2f, 2f, 0f, 0f, 100f);
        cellPages.StylePriority.UsePadding = false;
        cellPages.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(cellPages, "cellPages");
        cellPages.PrintOnPage += cellPages_PrintOnPage;
        // 
        // TopMargin
        // 
        resources.ApplyResources(TopMargin, "TopMargin");
        TopMargin.Name = "TopMargin";
        TopMargin.Padding = new PaddingInfo(0f, 0f, 0f, 0f, 100f);
        // 
        // BottomMargin
        // 
        resources.ApplyResources(BottomMargin, "BottomMargin");
        BottomMargin.Name = "BottomMargin";
        BottomMargin.Padding = new PaddingInfo(0f, 0f, 0f, 0f, 100f);
        // 
        // XrBudgetFooter
        // 
        Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin });
        resources.ApplyResources(this, "$this");
        Version = "23.1";
        ((ISupportInitialize) xrTable1).EndInit();
        ((ISupportInitialize) this).EndInit();
    }
}
