namespace Misazo.MeldeVan.Abstractions.Xml;

/// <summary>
/// Converts plain text to RTF.
/// </summary>
public interface ITextConverter
{
    string PlainToRtf(string plain);
    string PlainToRtf(string plain, string font, float size, bool bold = false);
}
