using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Xml;

internal static class RichTextControllerExtensions
{
    /// <summary>
    /// Loads the RTF into the controller and returns it as a text holding both the RTF and its plain text.
    /// </summary>
    public static Domain.Entities.Text GetText(this IRichTextController richText, string rtf)
    {
        richText.Rtf(rtf);
        return new Domain.Entities.Text { Rtf = richText.Rtf(), Plain = richText.Plain() };
    }

    /// <summary>
    /// Loads the HTML into the controller and writes it into the text as HTML, RTF and plain text, with the
    /// culture it is written in.
    /// </summary>
    public static Task SetHtmlAsync(this IRichTextController richText, Domain.Entities.Text text, string html, string culture)
    {
        richText.Html(html);
        text.Html = html;
        text.Culture = culture;
        text.Rtf = richText.Rtf();
        text.Plain = richText.Plain();
        return Task.CompletedTask;
    }
}
