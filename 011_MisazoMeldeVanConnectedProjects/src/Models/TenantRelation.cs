/*
 * Maps providerSpecificTenantId and tenantName as nullable strings, plus a nested contactUser
 * object that may also be null.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class TenantRelation
{
    [JsonPropertyName("providerSpecificTenantId")]
    public string? ProviderSpecificTenantId { get; set; }

    [JsonPropertyName("tenantName")]
    public string? TenantName { get; set; }

    [JsonPropertyName("contactUser")]
    public ContactUser? ContactUser { get; set; }
}
