/*
 * Wraps one RichEditDocumentServer in a fluent API that loads, appends and reads back content as
 * RTF, plain text or HTML, then adjusts fonts, indents, tables and images. Each method changes the
 * shared server and returns this, so calls can be chained. Loading methods that take character
 * properties apply them to the document defaults and to all current text. Appending methods use
 * the Range extension so they format only the content just added. Instances are kept in
 * RichTextControllerFactory's pool and are reset there through Clear.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using Misazo.MeldeVan.Text.Extensions;
using Size = System.Drawing.Size;

namespace Misazo.MeldeVan.Text;

///<inheritdoc />
public class RichTextController : IRichTextController
{
    /// <summary>
    /// The single document server behind every call; the constructor creates it and Dispose
    /// releases it.
    /// </summary>
    private readonly IRichEditDocumentServer _edit;

    ///<inheritdoc />
    public RichTextController()
    {
        _edit = new RichEditDocumentServer();
        // Arial 10 is the starting default font; RemoveRtfExtendedInfo then sets the export
        // options and trims the styles.
        DefaultCharacterProperties(cp =>
        {
            cp.FontName = "Arial";
            cp.FontSize = 10;
        });
        _edit.RemoveRtfExtendedInfo();
    }

    ///<inheritdoc />
    public string Rtf() =>
        _edit.RtfText;

    ///<inheritdoc />
    public IRichTextController Rtf(string rtf)
    {
        // Surrounding whitespace is trimmed before parsing; a null rtf stays null.
        _edit.RtfText = rtf?.Trim();
        return this;
    }

    ///<inheritdoc />
    public IRichTextController Rtf(string rtf, Action<CharacterPropertiesBase> properties)
    {
        _edit.RtfText = rtf?.Trim();
        // The properties go to the document defaults first and then to every character already
        // loaded.
        return DefaultCharacterProperties(properties)
            .UpdateCharacters(properties);
    }

    ///<inheritdoc />
    public IRichTextController AppendRtf(string rtf)
    {
        _edit.Document.InsertRtfText(_edit.Document.Range.End, rtf);
        return this;
    }

    ///<inheritdoc />
    public IRichTextController AppendRtf(string rtf, Action<CharacterPropertiesBase> properties)
    {
        // Range returns only the span the insert added, so the properties touch just the appended
        // RTF and earlier text keeps its formatting.
        var documentRange = _edit.Document.Range(doc => doc.InsertRtfText(_edit.Document.Range.End, rtf));
        return UpdateCharacters(properties, documentRange);
    }

    ///<inheritdoc />
    public string Plain() =>
        _edit.Text;

    ///<inheritdoc />
    public IRichTextController Plain(string text)
    {
        _edit.Text = text;
        return this;
    }

    ///<inheritdoc />
    public IRichTextController Plain(string text, Action<CharacterPropertiesBase> properties)
    {
        _edit.Text = text;
        return DefaultCharacterProperties(properties)
            .UpdateCharacters(properties);
    }

    ///<inheritdoc />
    public IRichTextController AppendPlain(string text)
    {
        _edit.Document.AppendText(text);
        return this;
    }

    ///<inheritdoc />
    public IRichTextController AppendPlain(string text, Action<CharacterPropertiesBase> properties)
    {
        var documentRange = _edit.Document.Range(doc => doc.AppendText(text));
        return UpdateCharacters(properties, documentRange);
    }

    ///<inheritdoc />
    public string Html() =>
        _edit.HtmlText;

    ///<inheritdoc />
    public IRichTextController Html(string html)
    {
        _edit.HtmlText = html?.Trim();
        return this;
    }

    ///<inheritdoc />
    public IRichTextController Html(string html, Action<CharacterPropertiesBase> properties)
    {
        _edit.HtmlText = html?.Trim();
        return DefaultCharacterProperties(properties)
            .UpdateCharacters(properties);
    }

    ///<inheritdoc />
    public IRichTextController AppendHtml(string html)
    {
        _edit.Document.InsertHtmlText(_edit.Document.Range.End, html?.Trim());
        return this;
    }

    ///<inheritdoc />
    public IRichTextController AppendHtml(string html, Action<CharacterPropertiesBase> properties)
    {
        var documentRange = _edit.Document.Range(doc => doc.InsertHtmlText(_edit.Document.Range.End, html?.Trim()));
        return UpdateCharacters(properties, documentRange);
    }

    ///<inheritdoc />
    public bool IsEmpty() =>
        string.IsNullOrEmpty(_edit.Text) &&
        _edit.Document.Images.Count == 0 &&
        _edit.Document.Shapes.Count == 0;

    ///<inheritdoc />
    public IRichTextController Clear()
    {
        // Deleting the whole range removes the content, then RemoveRtfExtendedInfo deletes every
        // style except the one at index 0 of each style list.
        _edit.Document.Delete(_edit.Document.Range);
        _edit.RemoveRtfExtendedInfo();
        return this;
    }

    ///<inheritdoc />
    public IRichTextController Edit(Action<Document> document)
    {
        document(_edit.Document);
        return this;
    }

    ///<inheritdoc />
    public IRichTextController FitTables(int width, int height)
    {
        _edit.FitTables(new Size(width, height));
        return this;
    }

    ///<inheritdoc />
    public IRichTextController FitImages(int width, int height)
    {
        _edit.Document.FitImages(new Size(width, height));
        return this;
    }

    ///<inheritdoc />
    public IRichTextController AppendParagraph()
    {
        _edit.Document.Paragraphs.Append();
        return this;
    }

    ///<inheritdoc />
    public IRichTextController CreateNewDocument()
    {
        // RemoveRtfExtendedInfo runs again so the new document's extra styles are trimmed as well.
        _edit.CreateNewDocument(false);
        _edit.RemoveRtfExtendedInfo();
        return this;
    }

    ///<inheritdoc />
    public IRichTextController ForeColor(System.Drawing.Color color)
    {
        // Recolours every character currently in the document but leaves the default properties
        // unchanged.
        UpdateCharacters(cp => cp.ForeColor = color);
        return this;
    }

    ///<inheritdoc />
    public IRichTextController UpdateCharacters(Action<CharacterPropertiesBase> properties, DocumentRange range = null)
    {
        var doc = _edit.Document;
        // A null range means the whole document, and all changes go through one
        // BeginUpdateCharacters/EndUpdateCharacters pair.
        range ??= doc.Range;
        var updateCharacters = doc.BeginUpdateCharacters(range);
        properties(updateCharacters);
        doc.EndUpdateCharacters(updateCharacters);
        return this;
    }

    ///<inheritdoc />
    public IRichTextController DefaultCharacterProperties(Action<CharacterPropertiesBase> properties)
    {
        // Edits the document's default character properties, not the formatting of existing
        // characters.
        properties(_edit.Document.DefaultCharacterProperties);
        return this;
    }

    ///<inheritdoc />
    public IRichTextController LeftIndent(float indent, Action<Document> document)
    {
        _edit.Document.LeftIndent(indent, document);
        return this;
    }

    ///<inheritdoc />
    public IRichTextController HangingLeftIndent(float indent, Action<Document> document)
    {
        _edit.Document.HangingLeftIndent(indent, document);
        return this;
    }

    ///<inheritdoc />
    public IRichTextController TrimEnd()
    {
        _edit.Document.TrimEnd();
        return this;
    }

    ///<inheritdoc />
    public void Dispose() =>
        _edit.Dispose();
}
