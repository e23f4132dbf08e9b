/*
 * Plain data holder for partner tenant and contact details, with all properties nullable.
 */
namespace Misazo.MeldeVan.Module.Views.CreateProject.Models;

public class Partner
{
    public Guid? TenantId { get; set; }
    public string? TenantName { get; set; }
    public string? ContactPerson { get; set; }
    public string? Email { get; set; }
}
