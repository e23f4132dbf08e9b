// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Reads the text, paragraphs and pictures of RTF (through RtfPipe's HTML) and HTML, and writes them back; formatting is not kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using RtfPipe;
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.API.Native
{
    internal static partial class RtfConverter
    {
        static RtfConverter() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        /// <summary>RTF of the whole document: the string given, while the text is not edited since.</summary>
        public static string Write(Document doc) => doc.RawRtf ?? Write(doc, 0, doc.Content.Length - 1);

        public static string Write(SubDocument doc, int start, int end)
        {
            var cp = (doc as Document)?.DefaultCharacterProperties;
            var font = cp?.FontName ?? "Times New Roman";
            var size = (int)Math.Round((cp?.FontSize ?? 12f) * 2);
            var sb = new StringBuilder();
            sb.Append(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0 ").Append(Escape(font)).Append(";}}");
            sb.Append(@"\pard\plain\f0\fs").Append(size.ToString(CultureInfo.InvariantCulture)).Append(' ');
            var images = doc.ImagesIn(start, end).ToList();
            var imageIndex = 0;
            for (var i = start; i < end && i < doc.Content.Length; i++)
            {
                var c = doc.Content[i];
                switch (c)
                {
                    case SubDocument.ParagraphMark: sb.Append("\\par\r\n"); break;
                    case SubDocument.CellMark: sb.Append("\\par\r\n"); break;
                    case SubDocument.ImageMark:
                        if (imageIndex < images.Count) WritePicture(sb, images[imageIndex++].Image);
                        break;
                    case '\t': sb.Append("\\tab "); break;
                    case '\v': sb.Append("\\line "); break;
                    default: AppendChar(sb, c); break;
                }
            }
            // The final paragraph mark is written too; Read drops it again.
            sb.Append("\\par\r\n}");
            return sb.ToString();
        }

        static void WritePicture(StringBuilder sb, OfficeImage image)
        {
            var bytes = image.GetImageBytesSafe();
            if (bytes.Length == 0) return;
            var kind = OfficeImage.FormatOf(bytes) switch
            {
                OfficeImageFormat.Jpeg => "\\jpegblip", OfficeImageFormat.Emf => "\\emfblip", OfficeImageFormat.Wmf => "\\wmetafile8", _ => "\\pngblip"
            };
            sb.Append("{\\pict").Append(kind).Append("\r\n").Append(Convert.ToHexString(bytes).ToLowerInvariant()).Append('}');
        }

        static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (var c in s) AppendChar(sb, c);
            return sb.ToString();
        }

        static void AppendChar(StringBuilder sb, char c)
        {
            if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
            else if (c < 128) sb.Append(c);
            else sb.Append("\\u").Append(((short)c).ToString(CultureInfo.InvariantCulture)).Append('?');
        }

        /// <summary>Appends the text and pictures of the RTF to the end of doc; text that is not RTF is appended as it is.</summary>
        public static void Read(SubDocument doc, string rtf)
        {
            if (string.IsNullOrEmpty(rtf)) return;
            if (rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal)) HtmlConverter.Read(doc, Rtf.ToHtml(rtf));
            else doc.InsertRaw(doc.Content.Length - 1, SubDocument.Normalize(rtf), null);
        }
    }

    internal static partial class HtmlConverter
    {
        static readonly Regex Dropped = new(@"<(head|style|script|title)\b[^>]*>.*?</\1\s*>|<!--.*?-->|<!DOCTYPE[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        static readonly Regex Breaks = new(@"(<br\s*/?>\s*)?</(p|div|li|tr|h[1-6])\s*>|<br\s*/?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        static readonly Regex Cells = new(@"</t[dh]\s*>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        static readonly Regex Tags = new(@"<[^>]*>", RegexOptions.Compiled);
        static readonly Regex Spaces = new(@"[ \t\r\n]+", RegexOptions.Compiled);

        // RtfPipe writes a tab as an empty inline block.
        static readonly Regex Tabs = new(@"<span style=""display:inline-block[^""]*""></span>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        static readonly Regex Pictures = new(@"<img\b[^>]*\bsrc=""data:[^;""]*;base64,([^""]*)""[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>Appends the text of the HTML to the end of doc: block ends become paragraph marks, tags are dropped, entities decoded,
        /// and each picture given as a data URI becomes an image.</summary>
        public static void Read(SubDocument doc, string html)
        {
            if (string.IsNullOrEmpty(html)) return;
            var images = new List<DocumentImage>();
            var s = Dropped.Replace(html, string.Empty).Replace(SubDocument.ImageMark, ' ').Replace(SubDocument.CellMark, ' ');
            s = Spaces.Replace(s, " ");
            s = Tabs.Replace(s, "\t");
            s = Breaks.Replace(s, "\u0001");
            s = Cells.Replace(s, "\t");
            s = Pictures.Replace(s, m =>
            {
                images.Add(new DocumentImage(new OfficeImage(Convert.FromBase64String(m.Groups[1].Value))));
                return SubDocument.ImageMark.ToString();
            });
            s = Tags.Replace(s, string.Empty);
            s = WebUtility.HtmlDecode(s);
            var lines = s.Split('\u0001').Select(l => l.Trim(' ').TrimEnd('\t')).ToList();
            while (lines.Count > 0 && lines[^1].Length == 0) lines.RemoveAt(lines.Count - 1);
            doc.InsertRaw(doc.Content.Length - 1, string.Join("\r", lines), images);
        }

        public static string Write(string text)
        {
            var sb = new StringBuilder("<html><body>");
            foreach (var line in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
                sb.Append("<p>").Append(WebUtility.HtmlEncode(line)).Append("</p>");
            return sb.Append("</body></html>").ToString();
        }
    }
}
