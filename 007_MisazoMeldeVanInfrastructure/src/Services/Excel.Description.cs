using DevExpress.Spreadsheet;
using DevExpress.XtraRichEdit.API.Native;

namespace Misazo.MeldeVan.Infrastructure.Services;

public partial class Excel
{
    /// <summary>
    /// Writes the description one paragraph per row in column B, starting at <paramref name="row"/>
    /// (the post's own row), and leaves <paramref name="row"/> below the last one written. Empty
    /// paragraphs are skipped. ImportAma reads the rows back the same way.
    /// </summary>
    private static void WriteDescription(Document document, Worksheet ws, ref int row)
    {
        foreach (Paragraph paragraph in document.Paragraphs)
        {
            string text = document.GetText(paragraph.Range).Trim();
            if (text.Length == 0)
            {
                continue;
            }

            ws[$"B{row}"].Value = text;
            row++;
        }
    }
}
