/*
 * Holds an organization's id, name and enabled flag for the directory settings view.
 */
namespace Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory.Models;

public class Organization
{
    public Guid OrganizationId { get; set; }
    public string Name { get; set; }

    public bool IsEnabled { get; set; }
}
