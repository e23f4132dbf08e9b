/*
 * Post-processing helpers for DevExpress rich-text documents: they strip the theme, document
 * properties and extra styles from RTF export, give tables a fixed width, re-encode images that
 * are too large, not JPEG or not at 96 dpi, and drop trailing empty paragraphs. Range runs a
 * caller's append action and returns the span that action added, and Hyperlink and both indent
 * helpers then format that span.
 */
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Export;
using System.Drawing;
using System.Drawing.Imaging;

namespace Misazo.MeldeVan.Text.Extensions;

public static class DocumentExtensions
{
    /// <summary>
    /// Removes the theme, document properties and extra styles from the rtf output
    /// that are not relevant to the communication
    /// </summary>
    public static void RemoveRtfExtendedInfo(this IRichEditDocumentServer server)
    {
        server.Options.Export.Rtf.ExportTheme = false;
        server.Options.Export.Rtf.Compatibility.DuplicateObjectAsMetafile = false;
        server.Options.Export.Rtf.ExportedDocumentProperties = DocumentPropertyNames.None;
        // The deletions run in one update batch, and the finally block makes EndUpdate run even if
        // a Delete throws.
        server.Document.BeginUpdate();
        try
        {
            // The loop runs backwards so a deletion never shifts an index still to be visited, and
            // it stops at 1 so the style at index 0 is kept; the next two loops follow the same
            // rule.
            for (int i = server.Document.TableStyles.Count - 1; i >= 1; i--)
            {
                server.Document.TableStyles.Delete(server.Document.TableStyles[i]);
            }

            for (int i = server.Document.ParagraphStyles.Count - 1; i >= 1; i--)
            {
                server.Document.ParagraphStyles.Delete(server.Document.ParagraphStyles[i]);
            }

            for (int i = server.Document.CharacterStyles.Count - 1; i >= 1; i--)
            {
                server.Document.CharacterStyles.Delete(server.Document.CharacterStyles[i]);
            }
        }
        finally
        {
            server.Document.EndUpdate();
        }
    }

    /// <summary>
    /// Scale down the tables to the specified size
    /// </summary>
    public static void FitTables(this IRichEditDocumentServer edit, Size size)
    {
        foreach (var table in edit.Document.Tables)
        {
            // Only size.Width is used: it is converted from pixels with the server's horizontal
            // DPI, and every table gets that same fixed width.
            var width = Units.PixelsToDocumentsF(size.Width, edit.DpiX);
            table.SetPreferredWidth(width, WidthType.Fixed);
        }
    }

    /// <summary>
    /// Scale down the images to the specified size
    /// </summary>
    public static void FitImages(this Document doc, Size size)
    {
        doc.BeginUpdate();
        FitImagesImpl(doc, size);
        doc.EndUpdate();
    }

    /// <summary>
    /// First, picture shapes become inline images at the same position, then each inline image is
    /// checked; ToList takes a snapshot of both collections because the loops delete and insert
    /// content.
    /// </summary>
    private static void FitImagesImpl(this Document doc, Size size)
    {
        foreach (var drawingObject in doc.Shapes.ToList())
        {
            // Replace image from ole picture to picture
            if (drawingObject.OleFormat is PictureFormat oleImage)
            {
                var startPosition = drawingObject.Range.Start;
                var oleImg = oleImage.Picture.NativeImage;

                // Delete drawingObject (OnlyPicture)
                doc.Delete(drawingObject.Range);
                doc.Images.Insert(startPosition, oleImg);
            }
        }

        foreach (var documentImage in doc.Images.ToList())
        {
            // With a 600x600 limit, a 1200x800 image or any image that is not JPEG is marked for
            // re-encoding, whatever its DPI.
            var documentImg = documentImage.Image.NativeImage;

            // Should constrain image to size
            // Should convert to jpeg
            var constrain = documentImg.Width > size.Width || documentImg.Height > size.Height ||
                            !documentImg.RawFormat.Equals(ImageFormat.Jpeg);

            // A JPEG within the limit is still replaced if its horizontal resolution is outside
            // 95–97: at 72 dpi it is re-encoded, at 96 dpi it is left alone.
            if (!constrain)
            {
                // Should set dpi to 96
                var resolution = documentImg.HorizontalResolution;
                constrain = resolution is < 95 or > 97;
            }

            if (constrain)
            {
                // The picture goes in as PNG bytes and comes back as a 96 dpi JPEG within the
                // limit, which is inserted where the old image started.
                var newImg = ImageExtensions.ConstrainImage(documentImage.Image.GetImageBytesSafe(OfficeImageFormat.Png), size.Width, size.Height);
                var startPosition = documentImage.Range.Start;

                doc.Delete(documentImage.Range);
                doc.Images.Insert(startPosition, DocumentImageSource.FromStream(new MemoryStream(newImg)));
            }
        }
    }

    /// <summary>
    /// Get the new document range
    /// </summary>
    public static DocumentRange Range(this Document doc, Action<Document> action)
    {
        // Example: the end is at 10, the action appends five characters and the end moves to 15,
        // so the range starts at 9, one position before the old end, with length 5.
        var start = doc.Range.End.ToInt();
        action(doc);

        var count = doc.Range.End.ToInt() - start;

        return doc.CreateRange(start - 1, count);
    }

    /// <summary>
    /// Create a hyperlink in the document
    /// </summary>
    public static void Hyperlink(this Document doc, string url, Action<Document> action)
    {
        var documentRange = Range(doc, action);
        doc.Hyperlinks.Create(documentRange).NavigateUri = url;
    }

    /// <summary>
    /// Set hanging left indent
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="indent">Inches</param>
    /// <param name="action"></param>
    public static void HangingLeftIndent(this Document doc, float indent, Action<Document> action)
    {
        var documentRange = Range(doc, action);
        var paragraph = doc.BeginUpdateParagraphs(documentRange);
        // Inches are converted to document units; equal hanging and left indents keep each first
        // line at the left edge while the lines after it start at the indent.
        paragraph.FirstLineIndentType = ParagraphFirstLineIndent.Hanging;
        paragraph.FirstLineIndent = Units.InchesToDocumentsF(indent);
        paragraph.LeftIndent = Units.InchesToDocumentsF(indent);
        doc.EndUpdateParagraphs(paragraph);
    }

    /// <summary>
    /// Set left indent
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="indent">Inches</param>
    /// <param name="action"></param>
    public static void LeftIndent(this Document doc, float indent, Action<Document> action)
    {
        var documentRange = Range(doc, action);
        var paragraph = doc.BeginUpdateParagraphs(documentRange);
        // Only the left indent is set; FirstLineIndent keeps its current value.
        paragraph.FirstLineIndentType = ParagraphFirstLineIndent.Indented;
        paragraph.LeftIndent = Units.InchesToDocumentsF(indent);
        doc.EndUpdateParagraphs(paragraph);
    }

    /// <summary>
    /// Create a default paragraph 
    /// </summary>
    public static void AppendDefaultParagraph(this Document doc)
    {
        doc.Paragraphs.Append();
        // The one-character range just before the document end lies in the newly appended
        // paragraph, and Reset returns that paragraph's formatting to the defaults.
        var documentRange = doc.CreateRange(doc.Range.End.ToInt() - 1, 1);
        var paragraph = doc.BeginUpdateParagraphs(documentRange);
        paragraph.Reset();
        doc.EndUpdateParagraphs(paragraph);
    }

    /// <summary>
    /// Delete all empty paragraphs at the end of the document
    /// </summary>
    public static void TrimEnd(this Document doc)
    {
        // The last paragraph counts as empty when it starts one position before the document end,
        // holding only its paragraph mark.
        while (doc.Paragraphs.Any() && doc.Paragraphs.Last().Range.Start.ToInt() == doc.Range.End.ToInt() - 1)
        {
            // The loop stops once an attempt removes nothing, for example when only one paragraph
            // is left.
            if (!DeleteLastParagraph(doc))
                break;
        }
    }

    private static bool DeleteLastParagraph(SubDocument document)
    {
        // With n paragraphs, the paragraph at index n-2 is copied to the end, then the paragraph
        // at n-2 is deleted twice; the attempt succeeds only if the count fell below n.
        var paraphNumber = document.Paragraphs.Count;
        if (paraphNumber > 1)
        {
            document.AppendDocumentContent(document.Paragraphs[paraphNumber - 2].Range);
            document.Delete(document.Paragraphs[paraphNumber - 2].Range);
            document.Delete(document.Paragraphs[paraphNumber - 2].Range);
        }

        return (document.Paragraphs.Count < paraphNumber);
    }
}
