using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command;

public static class PostNrSchemaExtensions
{
    /// <summary>
    /// Takes a saved chapter into the schema: the chapter's level takes its type (as
    /// SyncPostNrSchema does for every level), its texts get their RTF from the plain text, and
    /// the schema's JSON is written again.
    /// </summary>
    public static void Update(this PostNrSchema schema, PostnrChapter chapter, ITextConverter textConverter)
    {
        if (schema.GetChapterLevel(chapter.Level) is { } level)
            level.PostnrType = chapter.PostnrType;

        foreach (var text in chapter.Texts)
            text.Rtf = textConverter.PlainToRtf(text.Plain);

        schema.SaveToJson();
    }
}
