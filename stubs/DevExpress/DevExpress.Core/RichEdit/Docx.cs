// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Reads the paragraphs' text of a .docx and writes text paragraphs as a .docx, through the Open XML SDK; no formatting.
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit.API.Native
{
    internal static partial class DocxConverter
    {
        public static string ReadText(byte[] bytes)
        {
            try
            {
                using var docx = WordprocessingDocument.Open(new MemoryStream(bytes), false);
                var body = docx.MainDocumentPart?.Document?.Body;
                if (body == null) return string.Empty;
                return string.Join("\r", body.Descendants<W.Paragraph>().Select(p => string.Concat(p.Descendants().Select(e => e switch
                {
                    W.Text t => t.Text,
                    W.TabChar => "\t",
                    W.Break or W.CarriageReturn => "\r",
                    _ => string.Empty,
                }))));
            }
            catch (Exception e) when (e is OpenXmlPackageException or InvalidDataException or FileFormatException) { return string.Empty; }
        }

        public static byte[] Write(string text)
        {
            var ms = new MemoryStream();
            using (var docx = WordprocessingDocument.Create(ms, global::DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                docx.AddMainDocumentPart().Document = new W.Document(new W.Body((text ?? string.Empty).Replace("\r\n", "\n").Split('\n').Select(line =>
                    new W.Paragraph(new W.Run(new W.Text(line) { Space = global::DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve })))));
            return ms.ToArray();
        }
    }
}
