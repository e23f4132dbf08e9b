/*
 * Builds DevExpress spreadsheet workbooks for supplier price requests, measurement reports and
 * budget exports, and reads budget rows back out of a worksheet. Each compose or export method
 * creates a new WorkbookEx, writes label and header rows, then one or more rows per input item,
 * and returns the workbook without saving it. Import and export create a rich-text controller from
 * the injected factory and reuse it across rows, so description text can be gathered over several
 * sheet rows or written out from stored RTF. The JSON serializer reads the sub-quantity lists
 * attached to price request rows.
 */
using System.Drawing;
using DevExpress.Spreadsheet;
using DevExpress.XtraRichEdit;
using System.Linq.Expressions;

using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Infrastructure.Services;

public partial class Excel( IRichTextControllerFactory richTextFactory, IJsonSerializer jsonSerializer ) : IExcel
{
    /// <summary>
    /// Writes labels in A1:A4 and their values in B1:B4, a header in row 5 whose columns depend on
    /// the tender type, one row per offer from row 6, and a bold total row directly under the last
    /// offer.
    /// </summary>
    public IWorkbookEx ComposePriceRequest( Tender tender, List<Offer> offers, string projectNumber, string projectName, string companyName )
    {
        var wb = new WorkbookEx();
        // Trim removes the trailing space left when projectNumber is empty.
        wb.Options.Save.DefaultFileName = $"{Resources.PR} {tender.Name} {projectNumber}".Trim();

        var ws = wb.Worksheets[0];
        ws["A1"].Value      = Resources.Contractor;
        ws["A2"].Value      = Resources.ProjectName;
        ws["A3"].Value      = Resources.PriceRequest1;
        ws["A4"].Value      = Resources.RequestSent;
        
        if (tender.TenderType == TenderType.Resource)
        {
            ws["A5"].Value = Resources.ResourceShortname;
            ws["B5"].Value = Resources.ResourceName;
            ws["C5"].Value = Resources.RequestedQuantity;
            ws["D5"].Value = Resources.RequestedUnit;
            ws["E5"].Value = Resources.UnitCost;
            // E5 gets a defined name, so the unit cost column can be found by name rather than by
            // a fixed address.
            ws["E5"].Name = "UnitCost";
            ws["F5"].Value = Resources.PostCost;
            ws["G5"].Name  = "ResourceId";
            ws["A5:F5"].FillColor = Color.LightGray;
            ws["A5:F5"].Font.Bold = true;
            // Column G holds each row's ResourceId and is hidden, so the identifier travels with
            // the sheet without being shown.
            ws.Columns["G"].Visible = false;
        }
        else
        {
            ws["A5"].Value     = Resources.PostNr;
            ws["A5"].Name      = "PostNr";
            ws["B5"].Value     = Resources.WorkCode;
            ws["C5"].Value     = Resources.Description;
            ws["D5"].Value     = Resources.IsOptional;
            ws["E5"].Value     = Resources.RequestedQuantity;
            ws["F5"].Value     = Resources.RequestedUnit;
            ws["G5"].Value     = Resources.UnitCost;
            ws["G5"].Name      = "UnitCost";
            ws["H5"].Value     = Resources.PostCost;
            ws["A5:H5"].FillColor  = Color.LightGray;
            ws["A5:H5"].Font.Bold  = true;
        }

        string c1;
        for (int i = 0; i < offers.Count; i++)
        {
            var offer = offers[i];
            // Offer i goes on sheet row i + 6, just under the header in row 5, so the first offer
            // is on row 6.
            var v = i + 6;
            ws[$"A{v}"].Value = offer.TenderBudget.PostNr;

            if (tender.TenderType == TenderType.Resource)
            {
                ws[$"B{v}"].Value             = offer.TenderBudget.DescriptionText.Plain;
                ws[$"C{v}"].SetValue(offer.TenderBudget.RequestedQuantity);
                ws[$"C{v}"].NumberFormat      = "#0.00";
                ws[$"D{v}"].Value             = offer.TenderBudget.RequestedUnitName;
                // Unit cost starts at zero in blue; column E stays editable after protection, and
                // F recomputes as quantity times unit cost.
                ws[$"E{v}"].SetValue(decimal.Zero);
                ws[$"E{v}"].NumberFormat      = "#0.00";
                ws[$"E{v}"].Font.Color        = Color.Blue;
                ws[$"F{v}"].Formula           = $"=C{v}*E{v}";
                ws[$"F{v}"].NumberFormat      = "#0.00";
                ws[$"G{v}"].Value             = offer.TenderBudget.ResourceId.ToString();
            }
            else
            {
                var descriptionText = offer.TenderBudget.DescriptionText.Plain;

                // Sub-quantities are appended only when the JSON string is non-empty, deserializes
                // successfully and holds at least one entry. Entries are sorted by Nr, giving for
                // example "Wall 12.50, Floor 3.00" on a new line under the description.
                if (!string.IsNullOrEmpty(offer.TenderBudget.Budget?.PriceInfoQuantities)
                    && jsonSerializer.TryDeserialize<List<PriceInfoQuantity>>(offer.TenderBudget.Budget.PriceInfoQuantities) is (true, var subQuantities)
                    && subQuantities.Count > 0)
                {
                    var sub = subQuantities.OrderBy(priceInfoQuantity => priceInfoQuantity.Nr).Select(priceInfoQuantity => $"{priceInfoQuantity.Text} {priceInfoQuantity.Quantity:n2}");
                    descriptionText += Environment.NewLine + Resources.Subquantities + ": " + string.Join(", ", sub);
                }

                ws[$"B{v}"].Value             = offer.TenderBudget.WorkCode;
                ws[$"C{v}"].Value             = descriptionText;
                // A null Budget or null IsOptional counts as not optional and leaves the cell
                // empty.
                ws[$"D{v}"].Value             = offer.TenderBudget.Budget?.IsOptional == true ? Resources.Yes : string.Empty;
                ws[$"E{v}"].SetValue(offer.TenderBudget.RequestedQuantity);
                ws[$"E{v}"].NumberFormat      = "#0.00";
                ws[$"F{v}"].Value             = offer.TenderBudget.RequestedUnitName;
                ws[$"G{v}"].SetValue(decimal.Zero);
                ws[$"G{v}"].NumberFormat      = "#0.00";
                ws[$"G{v}"].Font.Color        = Color.Blue;
                ws[$"H{v}"].Formula           = $"=E{v}*G{v}";
                ws[$"H{v}"].NumberFormat      = "#0.00";
            }
        }

        // c1 is the post cost column, F for resource tenders and H otherwise. With 3 offers on
        // rows 6 to 8, row 9 gets =SUM(H6:H8).
        c1 = tender.TenderType == TenderType.Resource ? "F" : "H";

        var numberOfOffers = offers.Count;
        ws[$"{c1}{numberOfOffers + 6}"].Formula    = $"=SUM({c1}6:{c1}{numberOfOffers + 5})";
        ws[$"{c1}{numberOfOffers + 6}"].NumberFormat = "#0.00";
        ws[$"{c1}{numberOfOffers + 6}"].Font.Bold   = true;
        // Every cell is unlocked first, then the read-only columns are locked again, so after
        // Protect the unit cost column and the columns past the locked ones stay editable.
        ws["$A:$XFD"].Protection.Locked         = false;

        if (tender.TenderType == TenderType.Resource)
        {
            ws["$A:$D"].Protection.Locked    = true;
            ws["F:F"].Protection.Locked      = true;
            // The password is a new random GUID that this method does not keep; selecting both
            // locked and unlocked cells is still allowed.
            ws.Protect(Guid.CreateVersion7().ToString(), WorksheetProtectionPermissions.SelectLockedCells | WorksheetProtectionPermissions.SelectUnlockedCells);
            // Column indexes are zero-based: A is autofitted, the description column B is fixed at
            // 500 pixels, and C to F are autofitted.
            ws.Columns.AutoFit(0, 0);
            ws.Columns[1].WidthInPixels = 500;
            ws.Columns.AutoFit(2, 5);
        }
        else
        {
            ws["$A:$F"].Protection.Locked    = true;
            ws["H:H"].Protection.Locked      = true;
            ws.Protect(Guid.CreateVersion7().ToString(), WorksheetProtectionPermissions.SelectLockedCells | WorksheetProtectionPermissions.SelectUnlockedCells);
            ws.Columns.AutoFit(0, 1);
            ws.Columns[2].WidthInPixels = 500;
            ws.Columns.AutoFit(3, 7);
        }

        ws["B1"].Value = companyName;
        ws["B2"].Value = projectName;
        ws["B3"].Value = tender.Name;
        // The date uses the short date pattern of the current culture.
        ws["B4"].Value = DateTime.Now.ToString("d");

        return wb;
    }

    /// <summary>
    /// Each key in columns selects a MeasurementItem field and each value is its header text.
    /// Budget columns A to D are followed by one column per entry, in the dictionary's order.
    /// </summary>
    public IWorkbookEx ComposeMeasurements( Dictionary<string, string> columns, List<Budget> budgets, Expression<Func<MeasurementItem, bool>> expr, List<MeasurementObject> objects, List<ListItem> invoices, string projectName, DateTime? from, DateTime? to )
    {
        var wb = new WorkbookEx();
        var ws = wb.Worksheets[0];
        // Row 1 holds the project name, and row 2 the period when either date is given. The header
        // row then comes two rows further down: row 3 without a period, row 4 with one.
        var r = 1;
        ws[$"A{r}"].Value = Resources.ProjectName;
        ws[$"C{r}"].Value = projectName;

        if (from != null || to != null)
        {
            r++;
            ws[$"A{r}"].Value = Resources.Period;
            // A missing bound leaves that side of the dash empty.
            ws[$"C{r}"].Value = $"{from?.ToString( "d" )} - {to?.ToString( "d" )}";

        }

        r += 2;
        ws[$"A{r}"].Value = Resources.PostNr;
        ws[$"B{r}"].Value = Resources.Quantity;
        ws[$"C{r}"].Value = Resources.Unit;
        ws[$"D{r}"].Value = Resources.Description;

        // c is a zero-based index into the letter string, starting at D. The pre-increment puts
        // the first extra header in E. Past Z the index is out of range, so at most 22 extra
        // columns fit.
        var c = 3;

        foreach ( var entry in columns )
            ws[$"{"ABCDEFGHIJKLMNOPQRSTUVWXYZ"[++c]}{r}"].Value = entry.Value;

        // col is the letter of the last header column; with no extra columns it stays D.
        var col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[c];
        ws[$"A{r}:{col}{r}"].Borders.SetAllBorders( Color.Black, BorderLineStyle.Thin );
        ws[$"A{r}:{col}{r}"].Font.Bold = true;
        r++;

        foreach (var b in budgets)
        {
            // Budgets without a measurement that matches expr are skipped. The rest list their
            // items by SequenceNr, then SequenceNr2.
            var items = b.MeasurementItem.Where( expr.Compile() ).OrderBy( p => p.SequenceNr ).ThenBy( p => p.SequenceNr2 ).ToList();
            //Do not add budget line if there are no measurements
            if (items.Count == 0) { continue; }

            // Budget data is written only on the first measurement row. Further rows of the same
            // budget leave A to D blank.
            ws[$"A{r}"].Value = b.PostNr;
            ws[$"B{r}"].SetValue( b.Quantity );
            ws[$"B{r}"].NumberFormat = "#0.00";
            ws[$"C{r}"].Value = b.UnitName;
            ws[$"D{r}"].Value = b.DescriptionText?.Plain;

            foreach ( var m in items )
            {
                // c2 starts at E and walks the same dictionary as the header loop, so each value
                // lands under its header.
                var c2 = 4;

                foreach ( var column in columns )
                {
                    // Keys that don't match any case give null, which becomes an empty string, so
                    // later columns keep their place.
                    object v = column.Key switch
                    {
                        nameof( MeasurementItem.Measurement )
                            => m.Measurement,

                        nameof( MeasurementItem.Date )
                            => m.Date?.ToString( "d" ),

                        nameof( MeasurementItem.MeasurementObjectId )
                            => objects.FirstOrDefault( p => p.Id == m.MeasurementObjectId )?.Name ?? Resources.Unspecified,

                        "DescriptionText.Plain"
                            => m.DescriptionText?.Plain,

                        nameof( MeasurementItem.Formula )
                            => m.Formula,

                        nameof( MeasurementItem.PrevQuantity )
                            => m.PrevQuantity,

                        nameof( MeasurementItem.Quantity )
                            => m.Quantity,

                        nameof( MeasurementItem.TotalQuantity )
                            => m.TotalQuantity,

                        nameof( MeasurementItem.PostTotalQuantity )
                            => m.PostTotalQuantity,

                        "InvoiceNr"
                            => invoices.FirstOrDefault(p => (Guid?)p.Value == m.OutgoingInvoiceId )?.Text,

                        nameof( MeasurementItem.MeasurementStatus )
                            => m.MeasurementStatus.GetName(),

                        nameof( MeasurementItem.Notes )
                            => m.Notes,

                        nameof( MeasurementItem.Created )
                            => m.Created.ToString( "d" ),

                        nameof( MeasurementItem.SequenceNr )
                            => m.SequenceNr,

                        nameof( MeasurementItem.SequenceNr2 )
                            => m.SequenceNr2,

                        "colDocuments"
                            => string.Join(", ", m.Documents),
                        _
                            => null
                    };

                    if (v == null)
                        v = string.Empty;

                    ws[$"{"ABCDEFGHIJKLMNOPQRSTUVWXYZ"[c2]}{r}"].SetValue( v );

                    // Only decimal values get the two-decimal format.
                    if (v is decimal)
                        ws[$"{"ABCDEFGHIJKLMNOPQRSTUVWXYZ"[c2]}{r}"].NumberFormat = "#0.00";

                    c2++;
                }

                // A to D get inner vertical borders only, so the budget block reads as one unit,
                // while the measurement columns get full cell borders.
                ws[$"A{r}:D{r}"].Borders.InsideVerticalBorders.LineStyle = BorderLineStyle.Thin;
                ws[$"A{r}:D{r}"].Borders.InsideVerticalBorders.Color = Color.Black;
                ws[$"E{r}:{col}{r}"].Borders.SetAllBorders( Color.Black, BorderLineStyle.Thin );
                ws[$"{"ABCDEFGHIJKLMNOPQRSTUVWXYZ"[c2]}{r}"].SetValue( string.Empty );
                r++;
            }

            // r - 1 is the last measurement row of this budget, and its bottom border closes the
            // budget block.
            ws[$"A{r - 1}:D{r - 1}"].Borders.BottomBorder.LineStyle = BorderLineStyle.Thin;
            ws[$"A{r - 1}:D{r - 1}"].Borders.BottomBorder.Color = Color.Black;
        }

        return wb;
    }

    /// <summary>
    /// Reads columns A to E as code, name, unit text, quantity and unit price. A row with unit text
    /// is a post, a row with only a code is a chapter, and any other row adds description text or a
    /// picture to the most recent item.
    /// </summary>
    public List<BudgetImportItem> ImportAma( Worksheet ws )
    {
        var budgets = new List<BudgetImportItem>();
        var range   = ws.GetDataRange();

        BudgetImportItem? chapter = null;
        using var rtf         = richTextFactory.Create();

        BudgetImportItem? CreateAndAddBudget( string postNr, string name )
        {
            var budget = new BudgetImportItem
            {
                ChapterCode = postNr,
                ChapterName = name,
                IsChapterPost = true,
                PostNr = postNr
            };

            budgets.Add( budget );

            return budget;
        }

        // GetDataRange indexes are zero-based but A1-style addresses are one-based. So +1 converts
        // the index and another +1 skips the header row. For a range on rows 0 to 10, sheet rows 2
        // to 11 are read.
        for (var row = range.TopRowIndex + 2; row <= range.BottomRowIndex + 1; row++)
        {
            var code = ws[$"A{row}"].Value.TextValue;
            var name = ws[$"B{row}"].Value.TextValue;
            var text = ws[$"C{row}"].Value.TextValue;
            // Non-numeric quantity and price become 0. A text quantity is then parsed with the
            // current culture, and a failed parse leaves 0.
            var nr   = ws[$"D{row}"].Value.IsNumeric ? Convert.ToDecimal( ws[$"D{row}"].Value.NumericValue ) : 0;
            var price = ws[ $"E{row}" ].Value.IsNumeric ? Convert.ToDecimal(ws[ $"E{row}" ].Value.NumericValue) : 0;

            if (ws[$"D{row}"].Value.IsText)
            {
                decimal.TryParse(ws[$"D{row}"].Value.TextValue, out nr);
            }

            var isPost = !string.IsNullOrEmpty( text );
            var isChapter = !isPost && !string.IsNullOrEmpty( code );

            // chapter holds the most recent item, chapter or post. Its gathered description is
            // stored when the next item starts, then the editor is cleared for the new one.
            if (chapter != null && ( isPost || isChapter ))
            {
                chapter.DescriptionRtf = rtf.Rtf();
                chapter.Description = rtf.Plain();
                rtf.CreateNewDocument();
            }

            if (isChapter)
            {
                chapter = CreateAndAddBudget( code, name );
            }
            else if (isPost && chapter != null)
            {
                // A post copies the chapter code and name from the previous item and numbers
                // itself one higher. If that item has SequenceNr1 0 and code "01", the post gets
                // SequenceNr1 1 and PostNr "011", and the next post "012". Posts before any
                // chapter are dropped.
                chapter = new BudgetImportItem
                {
                    ChapterCode   = chapter.ChapterCode,
                    ChapterName   = chapter.ChapterName,
                    IsChapterPost = false,
                    SequenceNr1   = chapter.SequenceNr1 + 1,
                    UnitName      = text == "-" ? null : text,
                    Quantity      = nr,
                    UnitPrice = price,
                    PostNr        = $"{chapter.ChapterCode}{chapter.SequenceNr1 + 1}"
                };

                budgets.Add(chapter);
            }

            if (chapter != null)
            {
                if ( string.IsNullOrWhiteSpace( name ) )
                {
                    // With no text in B, a picture anchored in column B of this row is used
                    // instead. row - 1 converts the one-based row to the picture's zero-based row
                    // index.
                    var pic = ws.Pictures.FirstOrDefault( p => p.TopLeftCell.RowIndex == row - 1 && p.TopLeftCell.ColumnIndex == 1 );

                    if ( pic?.Image?.NativeImage != null )
                    {
                        rtf.Edit( d => d.Images.Append( pic.Image.NativeImage ) );
                    }
                }
                else
                {
                    rtf.AppendPlain( name, "Arial", 10f, isChapter ).AppendParagraph();
                }
            }
        }

        // The loop only stores a description when the next item starts, so the last item's text is
        // stored here.
        if (chapter != null)
        {
            chapter.DescriptionRtf = rtf.Rtf();
            chapter.Description    = rtf.Plain();
        }

        return budgets;
    }

    /// <summary>
    /// Writes headers in row 1 and one block per budget from row 2. Chapter posts leave unit,
    /// quantity and prices empty. The file name is trimmed and has invalid file name characters
    /// replaced.
    /// </summary>
    public IWorkbookEx ExportAma( List<BudgetAma> budgets, string filename )
    {
        var wb = new WorkbookEx();
        wb.Options.Save.DefaultFileName = filename.Trim().ReplaceFileNameInvalidChars();
        var ws = wb.Worksheets[0];
        ws.Columns[1].WidthInPixels = 800;
        ws["A1"].Value = Resources.PostNr;
        ws["B1"].Value = Resources.Description;
        ws["C1"].Value = Resources.Unit;
        ws["D1"].Value = Resources.Quantity;
        ws["E1"].Value = Resources.UnitPrice;
        ws["F1"].Value = Resources.PostPrice;
        var row = 2;

        using var rtf = richTextFactory.Create();

        foreach (var budget in budgets)
        {
            ws[$"A{row}"].Value = budget.PostNr;
            ws[$"A{row}"].Font.Bold = true;

            if (budget.IsChapterPost)
            {
                ws[$"C{row}"].Value = string.Empty;
            }
            else
            {
                ws[$"C{row}"].Value      = budget.Unit;
                ws[$"D{row}"].SetValue(budget.Quantity);
                ws[$"D{row}"].NumberFormat = "#0.00";
                ws[$"E{row}"].SetValue(budget.UnitPrice);
                ws[$"E{row}"].NumberFormat = "#0.00";
                ws[$"F{row}"].SetValue(budget.PostPrice);
                ws[$"F{row}"].NumberFormat = "#0.00";
            }

            // WriteDescription receives row by reference and may move it forward. If it leaves row
            // unchanged, row is advanced here so the next budget does not overwrite this one.
            var tmp = row;
            rtf.Rtf(budget.Rtf);
            rtf.Edit(d => WriteDescription(d, ws, ref row));
            if (tmp == row) row++;
        }

        // Column B keeps its fixed 800-pixel width; A and C to F are autofitted.
        ws.Columns.AutoFit(0, 0);
        ws.Columns.AutoFit(2, 5);
        return wb;
    }
}
