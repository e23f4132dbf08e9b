// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Reads and writes the cell values, formulas, sheet names and defined names of .xlsx files and CSV text.
// Formats, pictures and .xls files are not read or written.
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DevExpress.Spreadsheet
{
    internal static partial class WorkbookFiles
    {
        static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        static readonly XNamespace Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        static readonly XNamespace PkgRel = "http://schemas.openxmlformats.org/package/2006/relationships";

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

        static XDocument Read(ZipArchive zip, string path)
        {
            var e = zip.GetEntry(path.TrimStart('/'));
            if (e == null) return null;
            using var s = e.Open();
            return XDocument.Load(s);
        }

        static void LoadXlsx(Workbook book, byte[] bytes)
        {
            using var zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read);
            var wb = Read(zip, "xl/workbook.xml") ?? throw new InvalidDataException("Not a spreadsheet file.");
            var rels = Read(zip, "xl/_rels/workbook.xml.rels");
            var shared = Read(zip, "xl/sharedStrings.xml")?.Root?.Elements(Main + "si").Select(si => string.Concat(si.Descendants(Main + "t").Select(t => t.Value))).ToList();
            book.Worksheets.Clear();
            foreach (var sheet in wb.Root.Element(Main + "sheets")?.Elements(Main + "sheet") ?? Enumerable.Empty<XElement>())
            {
                var ws = book.Worksheets.Add((string)sheet.Attribute("name"));
                var id = (string)sheet.Attribute(Rel + "id");
                var target = (string)rels?.Root?.Elements(PkgRel + "Relationship").FirstOrDefault(r => (string)r.Attribute("Id") == id)?.Attribute("Target");
                if (target == null) continue;
                var doc = Read(zip, target.StartsWith('/') ? target : "xl/" + target);
                foreach (var c in doc?.Descendants(Main + "c") ?? Enumerable.Empty<XElement>())
                {
                    var (r1, c1, _, _) = CellReference.Parse((string)c.Attribute("r"));
                    var t = (string)c.Attribute("t");
                    var v = (string)c.Element(Main + "v");
                    var f = (string)c.Element(Main + "f");
                    CellValue value = t switch
                    {
                        "s" when v != null && shared != null && int.TryParse(v, out var i) && i < shared.Count => shared[i],
                        "inlineStr" => string.Concat(c.Descendants(Main + "t").Select(x => x.Value)),
                        "str" => v ?? string.Empty,
                        "b" => v == "1",
                        "e" => CellValue.FromError(v),
                        _ when v != null && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) => d,
                        _ => CellValue.Empty,
                    };
                    if (value.IsEmpty && f == null) continue;
                    var data = ws.Data(r1, c1, true);
                    data.Value = value;
                    data.Formula = f == null ? null : "=" + f;
                }
            }
            if (book.Worksheets.Count == 0) book.Worksheets.Add("Sheet1");
            foreach (var dn in wb.Root.Element(Main + "definedNames")?.Elements(Main + "definedName") ?? Enumerable.Empty<XElement>())
                book.DefinedNames.Add((string)dn.Attribute("name"), dn.Value.Replace("$", string.Empty));
        }

        static byte[] SaveXlsx(Workbook book)
        {
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                void Write(string path, XDocument doc)
                {
                    using var s = zip.CreateEntry(path).Open();
                    doc.Save(s);
                }
                XNamespace ct = "http://schemas.openxmlformats.org/package/2006/content-types";
                var sheets = book.Worksheets.ToList();
                Write("[Content_Types].xml", new XDocument(new XElement(ct + "Types",
                    new XElement(ct + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                    new XElement(ct + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                    new XElement(ct + "Override", new XAttribute("PartName", "/xl/workbook.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml")),
                    sheets.Select((s, i) => new XElement(ct + "Override", new XAttribute("PartName", $"/xl/worksheets/sheet{i + 1}.xml"),
                        new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"))))));
                Write("_rels/.rels", new XDocument(new XElement(PkgRel + "Relationships",
                    new XElement(PkgRel + "Relationship", new XAttribute("Id", "rId1"), new XAttribute("Target", "xl/workbook.xml"),
                        new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument")))));
                Write("xl/_rels/workbook.xml.rels", new XDocument(new XElement(PkgRel + "Relationships",
                    sheets.Select((s, i) => new XElement(PkgRel + "Relationship", new XAttribute("Id", $"rId{i + 1}"), new XAttribute("Target", $"worksheets/sheet{i + 1}.xml"),
                        new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet"))))));
                var names = book.DefinedNames.ToList();
                Write("xl/workbook.xml", new XDocument(new XElement(Main + "workbook", new XAttribute(XNamespace.Xmlns + "r", Rel),
                    new XElement(Main + "sheets", sheets.Select((s, i) => new XElement(Main + "sheet", new XAttribute("name", s.Name), new XAttribute("sheetId", i + 1), new XAttribute(Rel + "id", $"rId{i + 1}")))),
                    names.Count == 0 ? null : new XElement(Main + "definedNames", names.Select(n => new XElement(Main + "definedName", new XAttribute("name", n.Name), AbsoluteRef(n.RefersTo)))))));
                for (var i = 0; i < sheets.Count; i++)
                {
                    var ws = sheets[i];
                    var rows = ws.CellStore.Where(c => !c.Value.IsBlank).GroupBy(c => c.Key.Row).OrderBy(g => g.Key);
                    Write($"xl/worksheets/sheet{i + 1}.xml", new XDocument(new XElement(Main + "worksheet",
                        new XElement(Main + "sheetData", rows.Select(g => new XElement(Main + "row", new XAttribute("r", g.Key + 1),
                            g.OrderBy(c => c.Key.Column).Select(c => CellElement(CellReference.ToA1(c.Key.Row, c.Key.Column, c.Key.Row, c.Key.Column), c.Value))))))));
                }
            }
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

        static XElement CellElement(string reference, CellData data)
        {
            var c = new XElement(Main + "c", new XAttribute("r", reference));
            if (!string.IsNullOrEmpty(data.Formula))
            {
                c.Add(new XElement(Main + "f", data.Formula.TrimStart('=')));
                return c;
            }
            var v = data.Value;
            if (v.IsText) { c.Add(new XAttribute("t", "inlineStr"), new XElement(Main + "is", new XElement(Main + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), v.TextValue))); }
            else if (v.IsBoolean) { c.Add(new XAttribute("t", "b"), new XElement(Main + "v", v.BooleanValue ? "1" : "0")); }
            else if (v.IsError) { c.Add(new XAttribute("t", "e"), new XElement(Main + "v", v.ToString())); }
            else c.Add(new XElement(Main + "v", v.NumericValue.ToString("R", CultureInfo.InvariantCulture)));
            return c;
        }
    }
}
