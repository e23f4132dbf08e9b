using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.PostnrEditor;

/// <summary>
/// Asks for a new budget row of the given kind under the given chapter.
/// </summary>
public class AddBudgetRowArgs(PostnrChapter chapter, ChapterPostType postType) : EventArgs
{
    public PostnrChapter Chapter { get; } = chapter;

    public ChapterPostType PostType { get; } = postType;
}
