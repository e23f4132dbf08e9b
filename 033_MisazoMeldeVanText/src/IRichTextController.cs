/*
 * Declares a fluent controller over a DevExpress rich text document. Text is read or set as RTF,
 * plain text or HTML, each with a getter, a replacing setter and an appending setter. The setters,
 * formatting methods and editing methods return the controller, so calls chain.
 */
using System;
using System.Drawing;
using DevExpress.XtraRichEdit.API.Native;

namespace Misazo.MeldeVan.Text;

/// <summary>
/// Extends IDisposable, so whoever holds a controller must dispose it once done.
/// </summary>
public interface IRichTextController : IDisposable
{
    string Rtf();
    IRichTextController Rtf(string rtf);
    IRichTextController Rtf(string rtf, Action<CharacterPropertiesBase> properties);
    IRichTextController AppendRtf(string rtf);
    IRichTextController AppendRtf(string rtf, Action<CharacterPropertiesBase> properties);
    string Plain();
    IRichTextController Plain(string text);
    IRichTextController Plain(string text, Action<CharacterPropertiesBase> properties);
    IRichTextController AppendPlain(string text);
    IRichTextController AppendPlain(string text, Action<CharacterPropertiesBase> properties);
    string Html();
    IRichTextController Html(string html);
    IRichTextController Html(string html, Action<CharacterPropertiesBase> properties);
    IRichTextController AppendHtml(string html);
    IRichTextController AppendHtml(string html, Action<CharacterPropertiesBase> properties);
    bool IsEmpty();
    IRichTextController Clear();
    IRichTextController Edit(Action<Document> document);
    IRichTextController FitTables(int width, int height);
    IRichTextController FitImages(int width, int height);
    IRichTextController AppendParagraph();
    IRichTextController CreateNewDocument();
    IRichTextController ForeColor(Color color);
    IRichTextController DefaultCharacterProperties(Action<CharacterPropertiesBase> properties);
    /// <summary>
    /// The range defaults to null, and the interface leaves what a null range covers to the
    /// implementation.
    /// </summary>
    IRichTextController UpdateCharacters(Action<CharacterPropertiesBase> updateProperties, DocumentRange? range = null);
    IRichTextController LeftIndent(float indent, Action<Document> document);
    IRichTextController HangingLeftIndent(float indent, Action<Document> document);
    IRichTextController TrimEnd();
    
}
