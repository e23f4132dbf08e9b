/*
 * Mutable organization record holding its id, name and enabled flag.
 */
namespace Misazo.MeldeVan.Application.Common.Models;

public class Organization
{
	public Guid OrganizationId { get; set; }
	public string Name { get; set; }
	public bool IsEnabled { get; set; }
}
