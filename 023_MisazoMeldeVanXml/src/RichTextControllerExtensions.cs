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
    /// Loads the HTML into the controller and writes it into the text in all three forms, with the culture it is in.
    /// </summary>
    public static Task SetHtmlAsync(this IRichTextController richText, Domain.Entities.Text text, string html, string culture)
    {
        richText.Html(html);
        text.Html = richText.Html();
        text.Rtf = richText.Rtf();
        text.Plain = richText.Plain();
        text.Culture = culture;
        return Task.CompletedTask;
    }
}
