namespace Misazo.MeldeVan.Module.Views.PostnrEditor;

/// <summary>
/// The chapter chosen in the chapter tree and the ids of the chapters below it.
/// </summary>
public class ChapterSelectedArgs(Guid chapterId, Guid[] children) : EventArgs
{
    public Guid ChapterId { get; } = chapterId;

    public Guid[] Children { get; } = children;
}
