using Misazo.MeldeVan.Xml.Description;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

/// <summary>
/// A work code's description, as edited, to apply to the current budget post.
/// </summary>
public class WorkCodeTextEditArgs(DescriptionTemplate edit, Xml.Description.Models.Text text) : EventArgs
{
    public DescriptionTemplate Edit { get; } = edit;

    public Xml.Description.Models.Text Text { get; } = text;
}
