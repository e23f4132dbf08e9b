// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// The document is a run of characters: '\r' ends a paragraph, '\a' ends a table cell (also a paragraph),
// '\uFFFC' stands for an inline image. The last character is always the final paragraph mark.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.API.Native
{
    public partial class DocumentPosition : IComparable<DocumentPosition>
    {
        readonly int _pos;
        public DocumentPosition(int position) { _pos = position; }
        public int ToInt() => _pos;
        public int CompareTo(DocumentPosition other) => _pos.CompareTo(other?._pos ?? 0);
        public override string ToString() => _pos.ToString();
        public override bool Equals(object obj) => obj is DocumentPosition p && p._pos == _pos;
        public override int GetHashCode() => _pos;
        public static bool operator <(DocumentPosition a, DocumentPosition b) => a._pos < b._pos;
        public static bool operator >(DocumentPosition a, DocumentPosition b) => a._pos > b._pos;
        public static bool operator <=(DocumentPosition a, DocumentPosition b) => a._pos <= b._pos;
        public static bool operator >=(DocumentPosition a, DocumentPosition b) => a._pos >= b._pos;
    }

    public partial class DocumentRange
    {
        public DocumentRange(int start, int length) { Start = new DocumentPosition(start); End = new DocumentPosition(start + length); Length = length; }
        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length { get; }
        public bool Contains(DocumentPosition pos) => pos.ToInt() >= Start.ToInt() && pos.ToInt() <= End.ToInt();
        public override string ToString() => $"{Start}..{End}";
    }

    /// <summary>Content of a document: text, paragraphs, images, tables, hyperlinks.</summary>
    public partial class SubDocument
    {
        internal const char ParagraphMark = '\r';
        internal const char CellMark = '\a';
        internal const char ImageMark = '\uFFFC';

        internal StringBuilder Content = new StringBuilder("\r");
        internal readonly List<DocumentImage> ImageList = new List<DocumentImage>();
        internal readonly List<Table> TableList = new List<Table>();
        internal readonly List<Shape> ShapeList = new List<Shape>();
        internal readonly List<Hyperlink> HyperlinkList = new List<Hyperlink>();
        internal readonly List<Bookmark> BookmarkList = new List<Bookmark>();
        internal string RawRtf, RawHtml;
        internal byte[] RawBytes; internal DocumentFormat RawBytesFormat;
        internal event EventHandler Changed;
        int _updates;

        public SubDocument()
        {
            Paragraphs = new ParagraphCollection(this);
            Images = new DocumentImageCollection(this);
            Tables = new TableCollection(this);
            Shapes = new ShapeCollection(this);
            Hyperlinks = new HyperlinkCollection(this);
            Bookmarks = new BookmarkCollection(this);
        }

        public ParagraphCollection Paragraphs { get; }
        public DocumentImageCollection Images { get; }
        public TableCollection Tables { get; }
        public ShapeCollection Shapes { get; }
        public HyperlinkCollection Hyperlinks { get; }
        public BookmarkCollection Bookmarks { get; }
        public DocumentRange Range => new DocumentRange(0, Content.Length);
        public bool IsEmpty => Content.Length == 1 && ImageList.Count == 0 && ShapeList.Count == 0;

        /// <summary>
        /// The counter is read nowhere else in this stub, so Changed still fires on every edit
        /// inside a BeginUpdate/EndUpdate pair, unlike DevExpress, where BeginUpdate defers change
        /// notifications until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() => _updates++;
        public void EndUpdate() { if (_updates > 0) _updates--; }

        public DocumentRange CreateRange(int start, int length)
        {
            start = Clamp(start, 0, Content.Length);
            return new DocumentRange(start, Clamp(length, 0, Content.Length - start));
        }
        public DocumentRange CreateRange(DocumentPosition start, int length) => CreateRange(start.ToInt(), length);
        public DocumentRange CreateRange(DocumentPosition start, DocumentPosition end) => CreateRange(start.ToInt(), end.ToInt() - start.ToInt());

        /// <summary>Plain text: paragraph and cell marks become new lines, images are left out.</summary>
        public string Text
        {
            get => GetTextCore(0, Content.Length - 1);
            set
            {
                ClearContent();
                InsertRaw(0, Normalize(value), null);
                Touch();
            }
        }

        public string GetText(DocumentRange range)
        {
            var end = Math.Min(range.End.ToInt(), Content.Length - 1);
            return GetTextCore(range.Start.ToInt(), end);
        }


        internal string GetTextCore(int start, int end)
        {
            var sb = new StringBuilder();
            for (var i = start; i < end && i < Content.Length; i++)
            {
                var c = Content[i];
                if (c == ParagraphMark || c == CellMark) sb.Append("\r\n");
                else if (c != ImageMark) sb.Append(c);
            }
            return sb.ToString();
        }

        public DocumentRange AppendText(string text) => InsertText(new DocumentPosition(Content.Length - 1), text);

        public DocumentRange InsertText(DocumentPosition pos, string text)
        {
            var p = Clamp(pos.ToInt(), 0, Content.Length - 1);
            var s = Normalize(text);
            InsertRaw(p, s, null);
            Touch();
            return new DocumentRange(p, s.Length);
        }

        public DocumentRange AppendRtfText(string rtf) => InsertRtfText(new DocumentPosition(Content.Length - 1), rtf);

        public DocumentRange InsertRtfText(DocumentPosition pos, string rtf)
        {
            var wasEmpty = IsEmpty;
            var other = new SubDocument();
            RtfConverter.Read(other, rtf);
            var range = InsertDocument(pos, other, 0, other.Content.Length - 1);
            if (wasEmpty) { RawRtf = rtf; RawHtml = null; }
            return range;
        }

        public DocumentRange InsertHtmlText(DocumentPosition pos, string html)
        {
            var wasEmpty = IsEmpty;
            var other = new SubDocument();
            HtmlConverter.Read(other, html);
            var range = InsertDocument(pos, other, 0, other.Content.Length - 1);
            if (wasEmpty) { RawHtml = html; RawRtf = null; }
            return range;
        }

        /// <summary>Appends a copy of the range after the end of the document; a range ending with a paragraph
        /// mark becomes the new last paragraph.</summary>
        public DocumentRange AppendDocumentContent(DocumentRange source)
        {
            var s = source.Start.ToInt();
            var e = Math.Min(source.End.ToInt(), Content.Length);
            if (e > s && (Content[e - 1] == ParagraphMark || Content[e - 1] == CellMark))
            {
                var start = Content.Length;
                var copy = Content.ToString(s, e - s).Replace(CellMark, ParagraphMark);
                var images = ImagesIn(s, e).Select(i => i.Clone()).ToList();
                ImageList.AddRange(images);
                foreach (var i in images) i.Owner = this;
                Content.Append(copy);
                Touch();
                return new DocumentRange(start - 1, copy.Length);
            }
            return InsertDocument(new DocumentPosition(Content.Length - 1), this, s, e);
        }

        public DocumentRange AppendDocumentContent(string fileName, DocumentFormat format)
        {
            var other = new Document();
            other.Load(File.ReadAllBytes(fileName), format);
            return InsertDocument(new DocumentPosition(Content.Length - 1), other, 0, other.Content.Length - 1);
        }

        internal DocumentRange InsertDocument(DocumentPosition pos, SubDocument source, int s, int e)
        {
            var p = Clamp(pos.ToInt(), 0, Content.Length - 1);
            var text = source.Content.ToString(s, Math.Max(0, e - s)).Replace(CellMark, ParagraphMark);
            var images = source.ImagesIn(s, e).Select(i => i.Clone()).ToList();
            InsertRaw(p, text, images);
            Touch();
            return new DocumentRange(p, text.Length);
        }

        public void Delete(DocumentRange range)
        {
            var s = Clamp(range.Start.ToInt(), 0, Content.Length - 1);
            var e = Clamp(range.End.ToInt(), s, Content.Length - 1);
            if (e <= s)
                return;
            // images by ordinal
            var firstImage = Count(ImageMark, 0, s);
            var imageCount = Count(ImageMark, s, e);
            ImageList.RemoveRange(Math.Min(firstImage, ImageList.Count), Math.Min(imageCount, Math.Max(0, ImageList.Count - firstImage)));
            // tables by cell ordinal: a table losing any cell mark stops being a table
            var firstCell = Count(CellMark, 0, s);
            var cellCount = Count(CellMark, s, e);
            if (cellCount > 0)
            {
                var ordinal = 0;
                foreach (var t in TableList.ToList())
                {
                    var tStart = ordinal; ordinal += t.CellCount;
                    if (ordinal <= firstCell || tStart >= firstCell + cellCount)
                        continue;
                    TableList.Remove(t);
                    var allGone = tStart >= firstCell && ordinal <= firstCell + cellCount;
                    if (!allGone)
                        UnmarkCells(tStart, ordinal, firstCell, firstCell + cellCount);
                }
            }
            ShapeList.RemoveAll(sh => sh.Position >= s && sh.Position < e);
            foreach (var sh in ShapeList.Where(sh => sh.Position >= e)) sh.Position -= e - s;
            Content.Remove(s, e - s);
            Touch();
        }

        void UnmarkCells(int from, int to, int delFrom, int delTo)
        {
            var ordinal = 0;
            for (var i = 0; i < Content.Length; i++)
            {
                if (Content[i] != CellMark) continue;
                if (ordinal >= from && ordinal < to && (ordinal < delFrom || ordinal >= delTo))
                    Content[i] = ParagraphMark;
                ordinal++;
            }
        }

        internal void ClearContent()
        {
            Content.Clear().Append(ParagraphMark);
            ImageList.Clear(); TableList.Clear(); ShapeList.Clear(); HyperlinkList.Clear(); BookmarkList.Clear();
        }

        internal void InsertRaw(int p, string text, List<DocumentImage> images)
        {
            if (string.IsNullOrEmpty(text)) return;
            var imageIndex = Count(ImageMark, 0, p);
            var newImages = Count(ImageMark, text, 0, text.Length);
            images ??= new List<DocumentImage>();
            while (images.Count < newImages) images.Add(new DocumentImage(null));
            foreach (var i in images) i.Owner = this;
            ImageList.InsertRange(Math.Min(imageIndex, ImageList.Count), images.Take(newImages));
            foreach (var sh in ShapeList.Where(sh => sh.Position >= p)) sh.Position += text.Length;
            Content.Insert(p, text);
        }

        internal void Touch()
        {
            RawRtf = null; RawHtml = null; RawBytes = null;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal IEnumerable<DocumentImage> ImagesIn(int s, int e)
        {
            var first = Count(ImageMark, 0, s);
            return ImageList.Skip(first).Take(Count(ImageMark, s, e));
        }

        internal int Count(char c, int s, int e)
        {
            var n = 0;
            for (var i = Math.Max(0, s); i < e && i < Content.Length; i++) if (Content[i] == c) n++;
            return n;
        }

        static int Count(char c, string text, int s, int e)
        {
            var n = 0;
            for (var i = s; i < e; i++) if (text[i] == c) n++;
            return n;
        }

        /// <summary>Position of the n-th occurrence of c (0-based), or -1.</summary>
        internal int IndexOfNth(char c, int n)
        {
            for (var i = 0; i < Content.Length; i++)
                if (Content[i] == c && n-- == 0) return i;
            return -1;
        }

        internal static string Normalize(string text) =>
            (text ?? string.Empty).Replace("\r\n", "\r").Replace('\n', ParagraphMark).Replace(CellMark, ' ').Replace(ImageMark, ' ');

        internal static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;

        /// <summary>
        /// The returned properties are new objects tied to no range, and EndUpdateCharacters has an
        /// empty body, so font and colour settings made through them are dropped in this stub,
        /// whereas DevExpress applies them to the given range.
        /// </summary>
        public CharacterProperties BeginUpdateCharacters(DocumentRange range) => new CharacterProperties();
        public CharacterProperties BeginUpdateCharacters(DocumentPosition start, int length) => new CharacterProperties();
        public void EndUpdateCharacters(CharacterProperties properties) { }
        /// <summary>
        /// The returned properties are tied to no paragraphs and EndUpdateParagraphs does nothing,
        /// so alignment and indents set through them never reach the document, unlike DevExpress,
        /// where they are applied to the paragraphs in the range.
        /// </summary>
        public ParagraphProperties BeginUpdateParagraphs(DocumentRange range) => new ParagraphProperties();
        public void EndUpdateParagraphs(ParagraphProperties properties) { }

        /// <summary>
        /// SearchOptions.WholeWord is ignored in this stub, so a match inside a longer word is
        /// still returned, while DevExpress honours that flag and returns only whole-word matches.
        /// </summary>
        public DocumentRange[] FindAll(string text, SearchOptions options = SearchOptions.None)
        {
            var list = new List<DocumentRange>();
            if (string.IsNullOrEmpty(text)) return list.ToArray();
            var hay = Content.ToString();
            var cmp = options.HasFlag(SearchOptions.CaseSensitive) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (var i = hay.IndexOf(text, cmp); i >= 0; i = hay.IndexOf(text, i + text.Length, cmp))
                list.Add(new DocumentRange(i, text.Length));
            return list.ToArray();
        }
        public DocumentRange[] FindAll(string text, SearchOptions options, DocumentRange range) =>
            FindAll(text, options).Where(r => r.Start.ToInt() >= range.Start.ToInt() && r.End.ToInt() <= range.End.ToInt()).ToArray();

        /// <summary>Paragraph spans [start, end) including their marks.</summary>
        internal List<(int Start, int End)> ParagraphSpans()
        {
            var list = new List<(int, int)>();
            var start = 0;
            for (var i = 0; i < Content.Length; i++)
            {
                if (Content[i] == ParagraphMark || Content[i] == CellMark)
                {
                    list.Add((start, i + 1));
                    start = i + 1;
                }
            }
            return list;
        }
    }

    [Flags]
    public enum SearchOptions { None = 0, CaseSensitive = 1, WholeWord = 2 }

    public partial class Document : SubDocument
    {
        public Document()
        {
            TableStyles = new TableStyleCollection();
            ParagraphStyles = new ParagraphStyleCollection();
            CharacterStyles = new CharacterStyleCollection();
        }

        public CharacterPropertiesBase DefaultCharacterProperties { get; private set; } = new CharacterProperties();
        public TableStyleCollection TableStyles { get; private set; }
        public ParagraphStyleCollection ParagraphStyles { get; private set; }
        public CharacterStyleCollection CharacterStyles { get; private set; }
        public DocumentUnit Unit { get; set; } = DocumentUnit.Document;
        DocumentRange _selection;
        DocumentPosition _caret;
        /// <summary>Selected range; kept inside the document as it changes.</summary>
        public DocumentRange Selection
        {
            get => _selection != null && _selection.End.ToInt() <= Content.Length ? _selection : new DocumentRange(CaretPosition.ToInt(), 0);
            set => _selection = value;
        }
        public DocumentPosition CaretPosition
        {
            get => _caret != null && _caret.ToInt() < Content.Length ? _caret : new DocumentPosition(Content.Length - 1);
            set => _caret = value;
        }

        public string RtfText { get => RtfConverter.Write(this); set { LoadRtf(value); } }
        public string HtmlText
        {
            get => RawHtml ?? HtmlConverter.Write(Text);
            set { ClearContent(); HtmlConverter.Read(this, value); Touch(); RawHtml = value; }
        }

        internal void LoadRtf(string rtf)
        {
            ClearContent();
            RtfConverter.Read(this, rtf);
            Touch();
            RawRtf = rtf;
        }

        internal void Reset()
        {
            ClearContent();
            TableStyles = new TableStyleCollection();
            ParagraphStyles = new ParagraphStyleCollection();
            CharacterStyles = new CharacterStyleCollection();
            DefaultCharacterProperties = new CharacterProperties();
            Touch();
        }

        public void LoadDocument(string fileName) => Load(File.ReadAllBytes(fileName), RichEditDocumentServer.FormatFromName(fileName));
        public void LoadDocument(string fileName, DocumentFormat format) => Load(File.ReadAllBytes(fileName), format);
        public void LoadDocument(Stream stream, DocumentFormat format)
        {
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            Load(ms.ToArray(), format);
        }
        public void SaveDocument(string fileName, DocumentFormat format) => File.WriteAllBytes(fileName, Save(format));
        public void SaveDocument(Stream stream, DocumentFormat format) { var b = Save(format); stream.Write(b, 0, b.Length); }

        internal void Load(byte[] bytes, DocumentFormat format)
        {
            var text = Encoding.UTF8.GetString(bytes ?? Array.Empty<byte>());
            if (format == DocumentFormat.Undefined)
                format = text.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal) ? DocumentFormat.Rtf
                    : text.TrimStart().StartsWith("<", StringComparison.Ordinal) ? DocumentFormat.Html : DocumentFormat.PlainText;
            switch (format)
            {
                case DocumentFormat.Rtf: LoadRtf(Encoding.Latin1.GetString(bytes)); break;
                case DocumentFormat.Html: case DocumentFormat.Mht: HtmlText = text; break;
                case DocumentFormat.PlainText: Text = text; break;
                default:
                    // Binary formats are kept as given and handed back unchanged while the text is not edited;
                    // the text of a .docx is read.
                    Text = format == DocumentFormat.OpenXml ? DocxConverter.ReadText(bytes) : string.Empty;
                    RawBytes = bytes; RawBytesFormat = format;
                    break;
            }
        }

        internal byte[] Save(DocumentFormat format)
        {
            if (RawBytes != null && RawBytesFormat == format) return RawBytes;
            // OpenXml is written from the plain text alone, and any format not named here is saved
            // as RTF bytes in this stub, while DevExpress writes the full content in the requested
            // format.
            return format switch
            {
                DocumentFormat.PlainText => Encoding.UTF8.GetBytes(Text),
                DocumentFormat.Html or DocumentFormat.Mht => Encoding.UTF8.GetBytes(HtmlText),
                DocumentFormat.OpenXml => DocxConverter.Write(Text),
                _ => Encoding.Latin1.GetBytes(RtfText),
            };
        }
    }

    public enum DocumentUnit { Document, Inch, Millimeter, Centimeter, Point }

    public partial class Paragraph
    {
        internal Paragraph(int index, DocumentRange range) { Index = index; Range = range; }
        public int Index { get; }
        public DocumentRange Range { get; }
        /// <summary>
        /// Paragraph objects are rebuilt from the text on every collection access, so values set
        /// here are not kept by the document in this stub, unlike DevExpress, where setting them
        /// formats the paragraph.
        /// </summary>
        public ParagraphAlignment Alignment { get; set; }
        public float LeftIndent { get; set; }
        public float FirstLineIndent { get; set; }
        public ParagraphFirstLineIndent FirstLineIndentType { get; set; }
        public string Style { get; set; }
        /// <summary>
        /// The body is empty, so nothing is reset in this stub, whereas DevExpress restores the
        /// paragraph's formatting to its defaults.
        /// </summary>
        public void Reset() { }
    }

    public partial class ParagraphCollection : IEnumerable<Paragraph>
    {
        readonly SubDocument _doc;
        internal ParagraphCollection(SubDocument doc) { _doc = doc; }
        List<Paragraph> Snapshot() => _doc.ParagraphSpans().Select((s, i) => new Paragraph(i, new DocumentRange(s.Start, s.End - s.Start))).ToList();
        public int Count => _doc.Count(SubDocument.ParagraphMark, 0, int.MaxValue) + _doc.Count(SubDocument.CellMark, 0, int.MaxValue);
        public Paragraph this[int index] => Snapshot()[index];
        public Paragraph Append()
        {
            _doc.InsertRaw(_doc.Content.Length - 1, "\r", null);
            _doc.Touch();
            return Snapshot().Last();
        }
        public Paragraph Insert(DocumentPosition pos)
        {
            var p = SubDocument.Clamp(pos.ToInt(), 0, _doc.Content.Length - 1);
            _doc.InsertRaw(p, "\r", null);
            _doc.Touch();
            return Get(new DocumentPosition(p));
        }
        public Paragraph Get(DocumentPosition pos) => Snapshot().FirstOrDefault(p => pos.ToInt() >= p.Range.Start.ToInt() && pos.ToInt() < p.Range.End.ToInt()) ?? Snapshot().Last();
        public IEnumerable<Paragraph> Get(DocumentRange range) => Snapshot().Where(p => p.Range.End.ToInt() > range.Start.ToInt() && p.Range.Start.ToInt() <= range.End.ToInt());
        public IEnumerator<Paragraph> GetEnumerator() => Snapshot().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class DocumentImage
    {
        internal SubDocument Owner;
        internal DocumentImage(OfficeImage image) { Image = image ?? new OfficeImage(Array.Empty<byte>()); }
        public OfficeImage Image { get; }
        public SizeF Size { get; set; }
        public SizeF OriginalSize => Image.SizeInDocuments;
        public DocumentRange Range
        {
            get
            {
                var pos = Owner?.IndexOfNth(SubDocument.ImageMark, Owner.ImageList.IndexOf(this)) ?? -1;
                return new DocumentRange(Math.Max(pos, 0), pos < 0 ? 0 : 1);
            }
        }
        internal DocumentImage Clone() => new DocumentImage(Image) { Size = Size };
    }

    public partial class DocumentImageSource
    {
        internal OfficeImage Image;
        public static DocumentImageSource FromImage(Image image) => new DocumentImageSource { Image = new OfficeImage(image) };
        public static DocumentImageSource FromStream(Stream stream) { using var ms = new MemoryStream(); stream.CopyTo(ms); return new DocumentImageSource { Image = new OfficeImage(ms.ToArray()) }; }
    }

    public partial class DocumentImageCollection : IEnumerable<DocumentImage>
    {
        readonly SubDocument _doc;
        internal DocumentImageCollection(SubDocument doc) { _doc = doc; }
        public int Count => _doc.ImageList.Count;
        public DocumentImage this[int index] => _doc.ImageList[index];
        public DocumentImage Append(Image image) => Insert(new DocumentPosition(_doc.Content.Length - 1), image);
        public DocumentImage Append(DocumentImageSource source) => Insert(new DocumentPosition(_doc.Content.Length - 1), source);
        public DocumentImage Insert(DocumentPosition pos, Image image) => InsertCore(pos, new OfficeImage(image));
        public DocumentImage Insert(DocumentPosition pos, DocumentImageSource source) => InsertCore(pos, source.Image);
        public DocumentImage Insert(DocumentPosition pos, OfficeImage image) => InsertCore(pos, image);
        internal DocumentImage InsertCore(DocumentPosition pos, OfficeImage image)
        {
            var img = new DocumentImage(image);
            _doc.InsertRaw(SubDocument.Clamp(pos.ToInt(), 0, _doc.Content.Length - 1), SubDocument.ImageMark.ToString(), new List<DocumentImage> { img });
            _doc.Touch();
            return img;
        }
        public IEnumerable<DocumentImage> Get(DocumentRange range) => _doc.ImageList.Where(i => range.Contains(i.Range.Start));
        public IEnumerator<DocumentImage> GetEnumerator() => _doc.ImageList.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Shape
    {
        internal int Position;
        public string Name { get; set; }
        public object OleFormat { get; set; }
        public PictureFormat PictureFormat { get; set; }
        public SizeF Size { get; set; }
        public PointF Offset { get; set; }
        public DocumentRange Range => new DocumentRange(Position, 0);
    }

    public partial class PictureFormat
    {
        public OfficeImage Picture { get; set; }
    }

    public partial class ShapeCollection : IEnumerable<Shape>
    {
        readonly SubDocument _doc;
        internal ShapeCollection(SubDocument doc) { _doc = doc; }
        public int Count => _doc.ShapeList.Count;
        public Shape this[int index] => _doc.ShapeList[index];
        public void Remove(Shape shape) => _doc.ShapeList.Remove(shape);
        public IEnumerator<Shape> GetEnumerator() => _doc.ShapeList.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Hyperlink
    {
        public DocumentRange Range { get; internal set; }
        public string NavigateUri { get; set; }
        public string Anchor { get; set; }
        public string ToolTip { get; set; }
        public string Target { get; set; }
    }

    public partial class HyperlinkCollection : IEnumerable<Hyperlink>
    {
        readonly SubDocument _doc;
        internal HyperlinkCollection(SubDocument doc) { _doc = doc; }
        public int Count => _doc.HyperlinkList.Count;
        public Hyperlink this[int index] => _doc.HyperlinkList[index];
        /// <summary>
        /// Only a list entry is added, with no hyperlink field in the text, and the range is stored
        /// as given without shifting on later inserts or deletes, unlike DevExpress, whose
        /// hyperlink ranges follow edits to the document.
        /// </summary>
        public Hyperlink Create(DocumentRange range) { var h = new Hyperlink { Range = range }; _doc.HyperlinkList.Add(h); return h; }
        public Hyperlink Create(DocumentPosition start, int length) => Create(new DocumentRange(start.ToInt(), length));
        public void Remove(Hyperlink hyperlink) => _doc.HyperlinkList.Remove(hyperlink);
        public IEnumerator<Hyperlink> GetEnumerator() => _doc.HyperlinkList.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Bookmark
    {
        public string Name { get; internal set; }
        public DocumentRange Range { get; internal set; }
    }

    public partial class BookmarkCollection : IEnumerable<Bookmark>
    {
        readonly SubDocument _doc;
        internal BookmarkCollection(SubDocument doc) { _doc = doc; }
        public int Count => _doc.BookmarkList.Count;
        public Bookmark this[int index] => _doc.BookmarkList[index];
        public Bookmark this[string name] => _doc.BookmarkList.FirstOrDefault(b => b.Name == name);
        /// <summary>
        /// The range is stored as given and is not moved by later edits in this stub, unlike
        /// DevExpress, whose bookmark ranges follow changes to the text.
        /// </summary>
        public Bookmark Create(DocumentRange range, string name) { var b = new Bookmark { Name = name, Range = range }; _doc.BookmarkList.Add(b); return b; }
        public void Remove(Bookmark bookmark) => _doc.BookmarkList.Remove(bookmark);
        /// <summary>Selects the bookmark's range in the document.</summary>
        public void Select(Bookmark bookmark) { if (_doc is Document d && bookmark != null) d.Selection = bookmark.Range; }
        public IEnumerator<Bookmark> GetEnumerator() => _doc.BookmarkList.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
