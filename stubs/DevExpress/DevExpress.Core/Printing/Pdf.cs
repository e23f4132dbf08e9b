// Stand-in for DevExpress (no registry serves it), written from the project's callers.
using System;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DevExpress.Pdf
{
    /// <summary>Merges PDF documents with PDFsharp: every appended document's pages follow the pages so far.
    /// A document created for a file or stream is written there on Dispose.</summary>
    public partial class PdfDocumentProcessor : IDisposable
    {
        PdfDocument _document = new PdfDocument();
        Stream _target;
        string _path;
        bool _written;

        public void CreateEmptyDocument(string path) { _path = path; File.WriteAllBytes(path, Array.Empty<byte>()); }
        public void CreateEmptyDocument(Stream stream) { _target = stream; }
        public void CreateEmptyDocument() { }
        public void LoadDocument(string path) { using var fs = File.OpenRead(path); LoadDocument(fs); }
        public void LoadDocument(Stream stream) { _document = new PdfDocument(); AppendDocument(stream); }
        public void AppendDocument(string path) { using var fs = File.OpenRead(path); AppendDocument(fs); }
        public void AppendDocument(Stream stream)
        {
            if (stream.CanSeek) stream.Position = 0;
            using var source = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
            foreach (var page in source.Pages) _document.AddPage(page);
        }
        public void SaveDocument(string path) { using var fs = File.Create(path); SaveDocument(fs); }
        public void SaveDocument(Stream stream)
        {
            // A PDF has at least one page.
            if (_document.PageCount == 0) _document.AddPage();
            _document.Save(stream, false);
        }

        public void Dispose()
        {
            if (_written) return;
            _written = true;
            if (_path != null) SaveDocument(_path);
            else if (_target != null && _target.CanWrite) SaveDocument(_target);
        }
    }
}
