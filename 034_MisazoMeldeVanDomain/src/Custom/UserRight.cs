/*
 * A selectable right with its parent right and separate read and write selection flags.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public class UserRight
{
    public long Right { get; set; }
    public long ParentRight { get; set; }
    public string? Name { get; set; }
    public bool Selected { get; set; } = false;
    public bool SelectedWrite { get; set; } = false;
}
