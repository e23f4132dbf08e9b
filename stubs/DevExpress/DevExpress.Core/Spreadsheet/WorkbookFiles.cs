// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Reads and writes the cell values, formulas, sheet names and defined names of .xlsx files (through ClosedXML) and CSV text.
// Formats, pictures and .xls files are not read or written.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    internal static partial class WorkbookFiles
    {
        public static void Load(Workbook book, byte[] bytes, DocumentFormat format)
        {
            if (format is DocumentFormat.Csv or DocumentFormat.Text) { LoadCsv(book, bytes, format == DocumentFormat.Text ? '\t' : ','); return; }
            if (format is DocumentFormat.Xls or DocumentFormat.Xlt)
                throw new NotSupportedException("The .xls format is not read by this stand-in; save the file as .xlsx.");
            LoadXlsx(book, bytes);
        }

        public static byte[] Save(Workbook book, DocumentFormat format)
        {
            if (format is DocumentFormat.Csv or DocumentFormat.Text) return SaveCsv(book.Worksheets.ActiveWorksheet, format == DocumentFormat.Text ? '\t' : ',');
            return SaveXlsx(book);
        }

        static void LoadCsv(Workbook book, byte[] bytes, char separator)
        {
            var ws = book.Worksheets[0];
            var lines = Encoding.UTF8.GetString(bytes).Replace("\r\n", "\n").Split('\n');
            for (var r = 0; r < lines.Length; r++)
            {
                if (lines[r].Length == 0) continue;
                // Each line is cut at every separator, and only the outer quotes of each piece are
                // trimmed. A quoted field that holds the separator or a line break therefore
                // spreads over several cells, where DevExpress's CSV import keeps it as one value.
                var fields = lines[r].Split(separator);
                for (var c = 0; c < fields.Length; c++)
                {
                    var f = fields[c].Trim('"');
                    if (f.Length == 0) continue;
                    ws.Data(r, c, true).Value = double.TryParse(f, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : f;
                }
            }
        }

        static byte[] SaveCsv(Worksheet ws, char separator)
        {
            var range = ws.GetDataRange();
            var sb = new StringBuilder();
            for (var r = 0; r <= range.BottomRowIndex; r++)
            {
                sb.AppendJoin(separator, Enumerable.Range(0, range.RightColumnIndex + 1).Select(c =>
                {
                    var v = ws.Data(r, c, false)?.Value ?? CellValue.Empty;
                    var s = v.ToString(CultureInfo.InvariantCulture);
                    return s.IndexOfAny(new[] { separator, '"', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
                }));
                sb.Append("\r\n");
            }
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        static void LoadXlsx(Workbook book, byte[] bytes)
        {
            using var xl = new XLWorkbook(new MemoryStream(bytes));
            book.Worksheets.Clear();
            foreach (var sheet in xl.Worksheets)
            {
                var ws = book.Worksheets.Add(sheet.Name);
                foreach (var cell in sheet.CellsUsed(XLCellsUsedOptions.Contents))
                {
                    var v = cell.Value;
                    var data = ws.Data(cell.Address.RowNumber - 1, cell.Address.ColumnNumber - 1, true);
                    data.Value = v.Type switch
                    {
                        XLDataType.Text => v.GetText(),
                        XLDataType.Boolean => v.GetBoolean(),
                        XLDataType.Number => v.GetNumber(),
                        XLDataType.DateTime => v.GetDateTime(),
                        XLDataType.TimeSpan => CellValue.FromObject(v.GetTimeSpan()),
                        XLDataType.Error => CellValue.FromError(v.ToString()),
                        _ => CellValue.Empty,
                    };
                    data.Formula = cell.HasFormula ? "=" + cell.FormulaA1 : null;
                }
            }
            if (book.Worksheets.Count == 0) book.Worksheets.Add("Sheet1");
            foreach (var name in xl.DefinedNames)
                book.DefinedNames.Add(name.Name, name.RefersTo.Replace("$", string.Empty));
        }

        static byte[] SaveXlsx(Workbook book)
        {
            using var xl = new XLWorkbook();
            foreach (var ws in book.Worksheets)
            {
                var sheet = xl.AddWorksheet(ws.Name);
                foreach (var ((row, column), data) in ws.CellStore.Where(c => !c.Value.IsBlank))
                {
                    var cell = sheet.Cell(row + 1, column + 1);
                    var v = data.Value;
                    if (!string.IsNullOrEmpty(data.Formula)) cell.FormulaA1 = data.Formula.TrimStart('=');
                    else if (v.IsText || v.IsError) cell.Value = v.ToString();
                    else if (v.IsBoolean) cell.Value = v.BooleanValue;
                    else if (v.IsDateTime) cell.Value = v.DateTimeValue;
                    else cell.Value = v.NumericValue;
                }
            }
            if (xl.Worksheets.Count == 0) xl.AddWorksheet("Sheet1");
            foreach (var name in book.DefinedNames) xl.DefinedNames.Add(name.Name, AbsoluteRef(name.RefersTo));
            using var ms = new MemoryStream();
            xl.SaveAs(ms);
            return ms.ToArray();
        }

        static string AbsoluteRef(string refersTo)
        {
            var bang = refersTo.LastIndexOf('!');
            var cells = string.Join(":", refersTo[(bang + 1)..].Split(':').Select(p =>
            {
                var i = p.TakeWhile(char.IsLetter).Count();
                return "$" + p[..i] + (i < p.Length ? "$" + p[i..] : string.Empty);
            }));
            return refersTo[..(bang + 1)] + cells;
        }
    }
}
