// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Reads the text, paragraphs and pictures of RTF/HTML and writes them back; formatting is not kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.API.Native
{
    internal static partial class RtfConverter
    {
        static RtfConverter() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        static readonly HashSet<string> SkippedDestinations = new(StringComparer.Ordinal)
        {
            "fonttbl", "colortbl", "stylesheet", "info", "themedata", "colorschememapping", "latentstyles", "datastore",
            "xmlnstbl", "listtable", "listoverridetable", "rsidtbl", "generator", "fldinst", "nonshppict", "header", "footer",
            "headerl", "headerr", "headerf", "footerl", "footerr", "footerf", "objdata", "filetbl", "revtbl", "pgdsctbl",
            "mmathPr", "defchp", "defpap", "xmlopen", "sp", "pntxta", "pntxtb", "bkmkstart", "bkmkend", "footnote", "annotation",
            "userprops", "docvar", "operator", "author", "title", "comment", "company"
        };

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

        /// <summary>Appends the text and pictures of the RTF to the end of doc.</summary>
        public static void Read(SubDocument doc, string rtf)
        {
            if (string.IsNullOrEmpty(rtf)) return;
            if (!rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                doc.InsertRaw(doc.Content.Length - 1, SubDocument.Normalize(rtf), null);
                return;
            }
            var text = new StringBuilder();
            var images = new List<DocumentImage>();
            var bytes = new List<byte>();
            var encoding = Encoding.GetEncoding(1252);
            // group state: skip, unicode skip count, in picture
            var stack = new Stack<(bool Skip, int Uc, bool Pict)>();
            bool skip = false, pict = false, starred = false; int uc = 1, toSkip = 0;
            var hex = new StringBuilder();

            void FlushBytes()
            {
                if (bytes.Count == 0) return;
                text.Append(encoding.GetString(bytes.ToArray()));
                bytes.Clear();
            }

            var i = 0;
            while (i < rtf.Length)
            {
                var c = rtf[i];
                if (c == '{')
                {
                    FlushBytes();
                    stack.Push((skip, uc, pict));
                    i++;
                    if (i + 1 < rtf.Length && rtf[i] == '\\' && rtf[i + 1] == '*') { starred = true; i += 2; }
                    continue;
                }
                if (c == '}')
                {
                    FlushBytes();
                    if (pict && !(stack.Count > 0 && stack.Peek().Pict))
                    {
                        if (!skip) AddPicture(text, images, hex.ToString());
                        hex.Clear();
                    }
                    if (stack.Count > 0) (skip, uc, pict) = stack.Pop();
                    i++;
                    continue;
                }
                if (c == '\\')
                {
                    i++;
                    if (i >= rtf.Length) break;
                    var n = rtf[i];
                    if (n == '\\' || n == '{' || n == '}')
                    {
                        i++;
                        if (toSkip > 0) { toSkip--; continue; }
                        if (!skip && !pict) { FlushBytes(); text.Append(n); }
                        continue;
                    }
                    if (n == '\'')
                    {
                        var h = i + 3 <= rtf.Length ? rtf.Substring(i + 1, 2) : "3f";
                        i += 3;
                        if (toSkip > 0) { toSkip--; continue; }
                        if (!skip && !pict && byte.TryParse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var b)) bytes.Add(b);
                        continue;
                    }
                    if (!char.IsLetter(n))
                    {
                        i++;
                        if (skip || pict) continue;
                        FlushBytes();
                        if (n == '~') text.Append('\u00A0');
                        else if (n == '_') text.Append('\u2011');
                        else if (n == '\r' || n == '\n') text.Append(SubDocument.ParagraphMark);
                        continue;
                    }
                    var wordStart = i;
                    while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                    var word = rtf.Substring(wordStart, i - wordStart);
                    var paramStart = i;
                    if (i < rtf.Length && rtf[i] == '-') i++;
                    while (i < rtf.Length && char.IsDigit(rtf[i])) i++;
                    int? param = i > paramStart && int.TryParse(rtf.AsSpan(paramStart, i - paramStart), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var pv) ? pv : null;
                    if (i < rtf.Length && rtf[i] == ' ') i++;
                    if (word == "bin" && param > 0) { i += param.Value; continue; }
                    if (starred)
                    {
                        // An ignorable destination is dropped unless it carries the picture.
                        starred = false;
                        if (word != "shppict") { skip = true; continue; }
                    }
                    if (toSkip > 0 && word != "u") { toSkip--; continue; }
                    if (SkippedDestinations.Contains(word)) { skip = true; continue; }
                    if (word == "pict") { pict = true; hex.Clear(); continue; }
                    if (word == "ansicpg" && param > 0) { try { encoding = Encoding.GetEncoding(param.Value); } catch (ArgumentException) { } continue; }
                    if (word == "uc") { uc = param ?? 1; continue; }
                    if (skip || pict) continue;
                    FlushBytes();
                    switch (word)
                    {
                        case "u":
                            var code = param ?? 0;
                            text.Append((char)(code < 0 ? code + 65536 : code));
                            toSkip = uc;
                            break;
                        case "par": case "sect": case "page": text.Append(SubDocument.ParagraphMark); break;
                        case "line": text.Append(SubDocument.ParagraphMark); break;
                        case "tab": text.Append('\t'); break;
                        case "cell": case "nestcell": text.Append('\t'); break;
                        case "row": case "nestrow":
                            if (text.Length > 0 && text[^1] == '\t') text.Length--;
                            text.Append(SubDocument.ParagraphMark);
                            break;
                        case "emdash": text.Append('\u2014'); break;
                        case "endash": text.Append('\u2013'); break;
                        case "bullet": text.Append('\u2022'); break;
                        case "lquote": text.Append('\u2018'); break;
                        case "rquote": text.Append('\u2019'); break;
                        case "ldblquote": text.Append('\u201C'); break;
                        case "rdblquote": text.Append('\u201D'); break;
                        case "emspace": case "enspace": case "qmspace": text.Append(' '); break;
                    }
                    continue;
                }
                if (c == '\r' || c == '\n') { i++; continue; }
                if (pict)
                {
                    if (!skip && Uri.IsHexDigit(c)) hex.Append(c);
                    i++;
                    continue;
                }
                i++;
                if (toSkip > 0) { toSkip--; continue; }
                if (skip) continue;
                FlushBytes();
                text.Append(c);
            }
            FlushBytes();
            // The final paragraph mark of the RTF is the document's own final mark.
            if (text.Length > 0 && text[^1] == SubDocument.ParagraphMark) text.Length--;
            doc.InsertRaw(doc.Content.Length - 1, text.ToString().Replace(SubDocument.CellMark, ' '), images);
        }

        static void AddPicture(StringBuilder text, List<DocumentImage> images, string hex)
        {
            if (hex.Length % 2 == 1) hex = hex[..^1];
            byte[] data;
            try { data = Convert.FromHexString(hex); } catch (FormatException) { return; }
            if (data.Length == 0) return;
            text.Append(SubDocument.ImageMark);
            images.Add(new DocumentImage(new OfficeImage(data)));
        }
    }

    internal static partial class HtmlConverter
    {
        static readonly Regex Dropped = new(@"<(head|style|script|title)\b[^>]*>.*?</\1\s*>|<!--.*?-->|<!DOCTYPE[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        static readonly Regex Breaks = new(@"<br\s*/?>|</(p|div|li|tr|h[1-6]|table|ul|ol)\s*>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        static readonly Regex Cells = new(@"</t[dh]\s*>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        static readonly Regex Tags = new(@"<[^>]*>", RegexOptions.Compiled);
        static readonly Regex Spaces = new(@"[ \t\r\n]+", RegexOptions.Compiled);

        /// <summary>The text of the HTML: block ends become paragraph marks, tags are dropped, entities decoded.</summary>
        public static string Read(string html)
        {
            if (string.IsNullOrEmpty(html)) return string.Empty;
            var s = Dropped.Replace(html, string.Empty);
            s = Spaces.Replace(s, " ");
            s = Breaks.Replace(s, "\u0001");
            s = Cells.Replace(s, "\t");
            s = Tags.Replace(s, string.Empty);
            s = WebUtility.HtmlDecode(s);
            var lines = s.Split('\u0001').Select(l => l.Trim(' ').TrimEnd('\t')).ToList();
            while (lines.Count > 0 && lines[^1].Length == 0) lines.RemoveAt(lines.Count - 1);
            return string.Join("\r", lines);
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
