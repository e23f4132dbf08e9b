// Stand-in for DevExpress (no registry serves it), written from the project's callers.
using System.Drawing;
using System.IO;
using System.Text;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Export;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// Imitates the DevExpress document server by forwarding text, load and save calls to one
    /// Document instance, which holds all the content. Every load path reads the file or stream
    /// fully into a byte array and passes it to Document.Load. Loading then clears Modified and
    /// raises DocumentLoaded, and every Document.Changed is relayed as ContentChanged.
    /// </summary>
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, ePub, Doc, FlatOpc, Docm, Dotx, Dotm, Dot }

    public partial interface IRichEditDocumentServer : System.IDisposable
    {
        Document Document { get; }
        RichEditDocumentServerOptions Options { get; }
        string Text { get; set; }
        string RtfText { get; set; }
        string HtmlText { get; set; }
        byte[] OpenXmlBytes { get; set; }
        float DpiX { get; }
        bool Modified { get; set; }
        void CreateNewDocument();
        bool CreateNewDocument(bool raiseInvalidOperation);
        void LoadDocument(string fileName);
        void LoadDocument(string fileName, DocumentFormat documentFormat);
        void LoadDocument(Stream stream, DocumentFormat documentFormat);
        void LoadDocument(byte[] buffer, DocumentFormat documentFormat);
        void SaveDocument(string fileName, DocumentFormat documentFormat);
        void SaveDocument(Stream stream, DocumentFormat documentFormat);
        byte[] SaveDocument(DocumentFormat documentFormat);
        void BeginUpdate();
        void EndUpdate();
    }

    /// <summary>Document server without layout: it keeps the text, paragraphs, images and tables it is given.</summary>
    public partial class RichEditDocumentServer : IRichEditDocumentServer
    {
        Document _document = new Document();

        public event System.EventHandler DocumentLoaded;
        public event System.EventHandler ContentChanged;

        public RichEditDocumentServer() { _document.Changed += (s, e) => ContentChanged?.Invoke(this, System.EventArgs.Empty); }

        public Document Document => _document;
        public RichEditDocumentServerOptions Options { get; } = new RichEditDocumentServerOptions();
        public float DpiX => 96f;
        /// <summary>
        /// This stub only resets Modified on load, and editing never sets it to true, unlike
        /// DevExpress, which marks the server as modified when its content changes.
        /// </summary>
        public bool Modified { get; set; }
        public bool IsDisposed { get; private set; }
        public string Text { get => _document.Text; set => _document.Text = value; }
        public string RtfText { get => _document.RtfText; set => _document.RtfText = value; }
        public string HtmlText { get => _document.HtmlText; set => _document.HtmlText = value; }
        public byte[] OpenXmlBytes { get => SaveDocument(DocumentFormat.OpenXml); set => LoadDocument(value, DocumentFormat.OpenXml); }

        public void CreateNewDocument() => CreateNewDocument(false);
        /// <summary>
        /// This stub ignores raiseInvalidOperation and always returns true, unlike DevExpress,
        /// which can decline and return false.
        /// </summary>
        public bool CreateNewDocument(bool raiseInvalidOperation)
        {
            _document.Reset();
            return true;
        }

        public void LoadDocument(string fileName) => LoadDocument(fileName, FormatFromName(fileName));
        public void LoadDocument(string fileName, DocumentFormat documentFormat) => LoadDocument(File.ReadAllBytes(fileName), documentFormat);
        public void LoadDocument(Stream stream) => LoadDocument(stream, DocumentFormat.Undefined);
        public void LoadDocument(Stream stream, DocumentFormat documentFormat)
        {
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            LoadDocument(ms.ToArray(), documentFormat);
        }
        public void LoadDocument(byte[] buffer, DocumentFormat documentFormat)
        {
            _document.Load(buffer, documentFormat);
            Modified = false;
            DocumentLoaded?.Invoke(this, System.EventArgs.Empty);
        }

        public void SaveDocument(string fileName, DocumentFormat documentFormat) => File.WriteAllBytes(fileName, SaveDocument(documentFormat));
        public void SaveDocument(Stream stream, DocumentFormat documentFormat)
        {
            var bytes = SaveDocument(documentFormat);
            stream.Write(bytes, 0, bytes.Length);
        }
        public byte[] SaveDocument(DocumentFormat documentFormat) => _document.Save(documentFormat);

        public void BeginUpdate() => _document.BeginUpdate();
        public void EndUpdate() => _document.EndUpdate();

        /// <summary>
        /// Dispose only sets IsDisposed in this stub and releases nothing.
        /// </summary>
        public void Dispose() { IsDisposed = true; }

        internal static DocumentFormat FormatFromName(string fileName) => Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant() switch
        {
            ".rtf" => DocumentFormat.Rtf,
            ".htm" or ".html" => DocumentFormat.Html,
            ".docx" => DocumentFormat.OpenXml,
            ".doc" => DocumentFormat.Doc,
            ".mht" => DocumentFormat.Mht,
            ".odt" => DocumentFormat.OpenDocument,
            _ => DocumentFormat.PlainText,
        };
    }

    public partial class RichEditDocumentServerOptions
    {
        public RichEditDocumentExportOptions Export { get; } = new RichEditDocumentExportOptions();
        public RichEditDocumentSaveOptions DocumentSaveOptions { get; } = new RichEditDocumentSaveOptions();
    }

    public partial class RichEditDocumentExportOptions
    {
        public RtfDocumentExporterOptions Rtf { get; } = new RtfDocumentExporterOptions();
        public HtmlDocumentExporterOptions Html { get; } = new HtmlDocumentExporterOptions();
        public PlainTextDocumentExporterOptions PlainText { get; } = new PlainTextDocumentExporterOptions();
    }

    public partial class RichEditDocumentSaveOptions
    {
        public string DefaultFileName { get; set; }
        public string CurrentFileName { get; set; }
        public DocumentFormat DefaultFormat { get; set; } = DocumentFormat.Rtf;
        public DocumentFormat CurrentFormat { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.Export
{
    [System.Flags]
    public enum DocumentPropertyNames { None = 0, Title = 1, Subject = 2, Keywords = 4, Description = 8, Author = 16, Category = 32, All = 0x7FFFFFFF }

    public partial class RtfDocumentExporterOptions
    {
        public bool ExportTheme { get; set; } = true;
        public DocumentPropertyNames ExportedDocumentProperties { get; set; } = DocumentPropertyNames.All;
        public RtfDocumentExporterCompatibilityOptions Compatibility { get; } = new RtfDocumentExporterCompatibilityOptions();
    }

    public partial class RtfDocumentExporterCompatibilityOptions
    {
        public bool DuplicateObjectAsMetafile { get; set; } = true;
    }

    public partial class HtmlDocumentExporterOptions
    {
        public System.Text.Encoding Encoding { get; set; } = System.Text.Encoding.UTF8;
    }

    public partial class PlainTextDocumentExporterOptions
    {
        public System.Text.Encoding Encoding { get; set; } = System.Text.Encoding.UTF8;
    }
}

namespace DevExpress.XtraRichEdit
{
    public enum DocumentLayoutUnit { Document, Twip, Pixel, Point }
    public enum RichEditViewType { Simple, Draft, PrintLayout }
}

namespace DevExpress.XtraRichEdit
{
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
    public enum RichEditBaseValueSource { Auto, Document, Control }

    public partial class RichEditBehaviorOptions
    {
        public DocumentCapability ShowPopupMenu { get; set; }
        public DocumentCapability Copy { get; set; }
        public DocumentCapability Cut { get; set; }
        public DocumentCapability Paste { get; set; }
        public DocumentCapability Drop { get; set; }
        public DocumentCapability Printing { get; set; }
        public DocumentCapability Save { get; set; }
        public DocumentCapability SaveAs { get; set; }
        public DocumentCapability Open { get; set; }
        public RichEditBaseValueSource FontSource { get; set; }
    }

    public partial class RichEditDocumentServerOptions
    {
        public RichEditBehaviorOptions Behavior { get; } = new RichEditBehaviorOptions();
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public partial class HyperlinkClickEventArgs : System.EventArgs
    {
        public HyperlinkClickEventArgs(DevExpress.XtraRichEdit.API.Native.Hyperlink hyperlink) { Hyperlink = hyperlink; }
        public DevExpress.XtraRichEdit.API.Native.Hyperlink Hyperlink { get; }
        public bool Handled { get; set; }
    }
}
