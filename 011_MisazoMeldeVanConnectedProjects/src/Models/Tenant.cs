/*
 * Tenant record from the tenant API. Its ids are kept as strings, even though ITenantApi takes
 * Guid arguments when it looks tenants up.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models
{
    public class Tenant
    {
        [JsonPropertyName("tenantUniqueId")]
        public string TenantUniqueId { get; set; }

        [JsonPropertyName("providerSpecificTenantId")]
        public string ProviderSpecificTenantId { get; set; }

        [JsonPropertyName("organizationId")]
        public string OrganizationId { get; set; }

        /// <summary>
        /// The C# name DisplayName differs from the JSON name "tenantDisplayName".
        /// </summary>
        [JsonPropertyName("tenantDisplayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// IsEnabled is a plain bool, so false is used when the JSON has no "isEnabled" value.
        /// </summary>
        [JsonPropertyName("isEnabled")]
        public bool IsEnabled { get; set; }

        [JsonPropertyName("countryCode")]
        public string CountryCode { get; set; }

        [JsonPropertyName("readUsersListFrom")]
        public string ReadUsersListFrom { get; set; }
    }
}
