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
}
