// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Reads the paragraphs' text of a .docx and writes text paragraphs as a minimal .docx; no formatting.
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DevExpress.XtraRichEdit.API.Native
{
    internal static partial class DocxConverter
    {
        static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public static string ReadText(byte[] bytes)
        {
            try
            {
                using var zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read);
                var entry = zip.GetEntry("word/document.xml");
                if (entry == null) return string.Empty;
                using var s = entry.Open();
                var body = XDocument.Load(s).Root?.Element(W + "body");
                if (body == null) return string.Empty;
                var paragraphs = body.Descendants(W + "p").Select(p =>
                {
                    var sb = new StringBuilder();
                    foreach (var e in p.Descendants())
                    {
                        if (e.Name == W + "t") sb.Append(e.Value);
                        else if (e.Name == W + "tab") sb.Append('\t');
                        else if (e.Name == W + "br" || e.Name == W + "cr") sb.Append('\r');
                    }
                    return sb.ToString();
                });
                return string.Join("\r", paragraphs);
            }
            catch (InvalidDataException) { return string.Empty; }
        }

        public static byte[] Write(string text)
        {
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                void Add(string path, string xml)
                {
                    using var w = new StreamWriter(zip.CreateEntry(path).Open(), new UTF8Encoding(false));
                    w.Write(xml);
                }
                Add("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                Add("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                var body = new XElement(W + "body", (text ?? string.Empty).Replace("\r\n", "\n").Split('\n').Select(line =>
                    new XElement(W + "p", new XElement(W + "r", new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), line)))));
                var doc = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W), body));
                using var entry = zip.CreateEntry("word/document.xml").Open();
                doc.Save(entry);
            }
            return ms.ToArray();
        }
    }
}
