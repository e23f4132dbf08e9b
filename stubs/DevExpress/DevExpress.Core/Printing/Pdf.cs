// Stand-in for DevExpress (no registry serves it), written from the project's callers.
using System;
using System.Collections.Generic;
using System.IO;

namespace DevExpress.Pdf
{
    /// <summary>Collects PDF documents for one output. There is no PDF engine: on Dispose the output receives the
    /// first appended document unchanged (or an empty one-page document), so documents are not merged.</summary>
    public partial class PdfDocumentProcessor : IDisposable
    {
        readonly List<byte[]> _documents = new List<byte[]>();
        Stream _target;
        string _path;
        bool _written;

        public void CreateEmptyDocument(string path) { _path = path; File.WriteAllBytes(path, Array.Empty<byte>()); }
        public void CreateEmptyDocument(Stream stream) { _target = stream; }
        public void CreateEmptyDocument() { }
        public void LoadDocument(string path) => _documents.Add(File.ReadAllBytes(path));
        public void LoadDocument(Stream stream) => AppendDocument(stream);
        public void AppendDocument(string path) => _documents.Add(File.ReadAllBytes(path));
        public void AppendDocument(Stream stream) { using var ms = new MemoryStream(); stream.CopyTo(ms); _documents.Add(ms.ToArray()); }
        public void SaveDocument(string path) => File.WriteAllBytes(path, Result());
        public void SaveDocument(Stream stream) { var b = Result(); stream.Write(b, 0, b.Length); }

        byte[] Result()
        {
            if (_documents.Count > 0) return _documents[0];
            using var ms = new MemoryStream();
            DevExpress.XtraPrinting.ExportWriter.Pdf(ms, null);
            return ms.ToArray();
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
