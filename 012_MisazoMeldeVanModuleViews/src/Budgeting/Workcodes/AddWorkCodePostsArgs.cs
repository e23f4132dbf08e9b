namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

/// <summary>
/// The work codes to add as budget posts; IsAma tells that they come from an AMA standard.
/// </summary>
public class AddWorkCodePostsArgs(Guid[] workCodeIds, bool isAma) : EventArgs
{
    public Guid[] WorkCodeIds { get; } = workCodeIds;

    public bool IsAma { get; } = isAma;
}
