/*
 * Turns plain text into RTF through a controller from the injected factory, using either a fixed
 * Arial 10 default or a caller-chosen font, size and bold setting.
 */
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;

namespace Misazo.MeldeVan.Xml
{
    public class TextConverter : ITextConverter
    {
        private readonly IRichTextControllerFactory richTextFactory;

        public TextConverter(IRichTextControllerFactory richTextFactory)
        {
            this.richTextFactory = richTextFactory;
        }

        public string PlainToRtf(string plain)
        {
            // Each call gets a fresh controller from the factory and disposes of it once the RTF
            // string is produced.
            using var richText = richTextFactory.Create();
            return richText.DefaultCharacterProperties(p =>
                {
                    p.FontName = "Arial";
                    p.FontSize = 10;
                })
                .Plain(plain).Rtf();
        }

        public string PlainToRtf(string plain, string font, float size, bool bold = false)
        {
            using var richText = richTextFactory.Create();
            return richText.Plain(plain, font, size, bold).Rtf();
        }
    }
}
