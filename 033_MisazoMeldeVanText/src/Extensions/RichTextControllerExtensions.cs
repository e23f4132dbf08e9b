using DevExpress.XtraRichEdit.API.Native;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;

namespace Misazo.MeldeVan.Text.Extensions;

public static class RichTextControllerExtensions
{
    /// <summary>
    /// Overwrite the text of a rich text document by converting rtf into 
    /// rich text document and applying properties to characters
    /// </summary>
    /// <param name="richText"></param>
    /// <param name="rtf">rtf</param>
    /// <param name="fontName"></param>
    /// <param name="fontSize"></param>
    /// <param name="bold"></param>
    /// <returns></returns>
    public static IRichTextController Rtf(this IRichTextController richText, string rtf, string fontName,
        float fontSize, bool bold = false) =>
        richText.Rtf(rtf, cp =>
        {
            // These settings replace the document defaults as well as every character's
            // formatting.
            cp.FontName = fontName;
            cp.FontSize = fontSize;
            cp.Bold = bold;
        });

    /// <summary>
    /// Add rtf text at the end and apply a font to it
    /// </summary>
    public static IRichTextController AppendRtf(this IRichTextController richText, string rtf, string fontName,
        float fontSize, bool bold = false) =>
        richText.AppendRtf(rtf, cp =>
        {
            cp.FontName = fontName;
            cp.FontSize = fontSize;
            cp.Bold = bold;
        });

    /// <summary>
    /// Overwrite the text of a rich text document by converting text into
    /// rich text document and applying properties to characters
    /// </summary>
    public static IRichTextController Plain(this IRichTextController richText, string text, string fontName,
        float fontSize, bool bold = false) =>
        richText.Plain(text, cp =>
        {
            cp.FontName = fontName;
            cp.FontSize = fontSize;
            cp.Bold = bold;
        });

    /// <summary>
    /// Add text at the end and apply a font to it
    /// </summary>
    public static IRichTextController AppendPlain(this IRichTextController richText, string text, string fontName,
        float fontSize, bool bold = false) =>
        richText.AppendPlain(text, cp =>
        {
            cp.FontName = fontName;
            cp.FontSize = fontSize;
            cp.Bold = bold;
        });

    /// <summary>
    /// Add text at the end and apply a font to it
    /// </summary>
    public static IRichTextController AppendPlain(this IRichTextController richText, string text, Font font)
    {
        // Black is used whenever no colour is passed.
        AppendPlain(richText, text, font, Color.Black);
        return richText;
    }

    /// <summary>
    /// Add text at the end and apply a font and color to it
    /// </summary>
    public static IRichTextController AppendPlain(this IRichTextController richText, string text, Font font, Color color)
    {
        richText.AppendPlain(text, cp =>
        {
            // Underline and strikeout of the Font are ignored; only name, size, bold and italic
            // are copied.
            cp.FontName = font.Name;
            cp.FontSize = font.Size;
            cp.Bold = font.Bold;
            cp.Italic = font.Italic;
            cp.ForeColor = color;
        });
        return richText;
    }

    /// <summary>
    /// Overwrite the text of a rich text document by converting html text into
    /// rich text document and applying properties to characters
    /// </summary>
    public static IRichTextController Html(this IRichTextController richText, string html, string fontName,
        float fontSize, bool bold = false) =>
        richText.Html(html, cp =>
        {
            // Bold is always written, so bold set in the HTML is cleared unless bold is true.
            cp.FontName = fontName;
            cp.FontSize = fontSize;
            cp.Bold = bold;
        });

    /// <summary>
    /// Add html text at the end and apply a font to it
    /// </summary>
    public static IRichTextController AppendHtml(this IRichTextController richText, string html, string fontName,
        float fontSize, bool bold = false) =>
        richText.AppendHtml(html, cp =>
        {
            cp.FontName = fontName;
            cp.FontSize = fontSize;
            cp.Bold = bold;
        });
}
