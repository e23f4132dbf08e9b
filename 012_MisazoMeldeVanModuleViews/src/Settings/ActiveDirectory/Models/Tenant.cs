/*
 * Holds a tenant's id, name, domain and HTML text; Description stacks name, domain and id on three
 * lines.
 */
namespace Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory.Models;

public class Tenant
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Domain { get; set; }

    public string Description => $"{Name}{Environment.NewLine}{Domain}{Environment.NewLine}{Id}";

    public string HtmlDescription { get; set; }
}
