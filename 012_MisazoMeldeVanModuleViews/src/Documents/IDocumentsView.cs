/*
 * Declares the shared documents view contract: read-only, editable and PDF-only flags, a document
 * presence check, change events and the file name list.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Documents;

public interface IDocumentsView : IViewWithCommand<IDocumentsViewCommand>
{
    /// <summary>
    /// Set-only, while Editable can be both read and written.
    /// </summary>
    bool ReadOnly { set; }
    bool Editable { get; set; }
    bool PdfOnly { get; set; }
    bool HasDocuments { get; }
    event EventHandler Changed;
    event EventHandler<Guid> AddSelected;
    string[] GetDocumentFileNames();
}
