/*
 * Init-only description of a connected project: its id, name, number, customer, boundary string,
 * contract type and the tenant's role in it.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Common.Models;

public class GeminiConnectedProjectInfo
{
	public Guid GeminiConnectedProjectId { get; init; }
	public string Name { get; init; }
	public string Number { get; init; }
	public string Customer { get; init; }
	public string GeoJsonBoundary { get; init; }
	public ContractType ContractType { get; init; }
	public TenantRoleInProject TenantRoleInProject { get; init; }
}
