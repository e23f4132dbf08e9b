/*
 * Project summary fields layered on ProjectBase, mapped to camelCase JSON names. Dates, owner
 * details, the role-change flag, the parent project and the status carry CompareIgnore.
 * ParentProject is typed as ProjectBase, so a parent holds only the base fields.
 */
using System;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;

namespace Misazo.MeldeVan.Connected.Projects.Models
{
    public class ProjectMeta : ProjectBase
    {
        /// <summary>
        /// CustomerName has no CompareIgnore, unlike the date and owner fields below.
        /// </summary>
        [JsonPropertyName("customerName")]
        public string CustomerName { get; set; }

        [CompareIgnore]
        [JsonPropertyName("dateCreated")]
        public DateTime? DateCreated { get; set; }

        [CompareIgnore]
        [JsonPropertyName("dateModified")]
        public DateTime? DateModified { get; set; }

        [CompareIgnore]
        [JsonPropertyName("ownerUniqueId")]
        public string OwnerUniqueId { get; set; }

        [CompareIgnore]
        [JsonPropertyName("ownerDisplayName")]
        public string OwnerDisplayName { get; set; }

        /// <summary>
        /// WhenWritingDefault leaves the property out of the output when its value is None (0).
        /// </summary>
        [JsonPropertyName("tenantRoleInProject")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public TenantRoleInProject TenantRoleInProject { get; set; }

        [CompareIgnore]
        [JsonPropertyName("canChangeRoleInProject")]
        public bool CanChangeRoleInProject { get; set; }

        [CompareIgnore]
        [JsonPropertyName("parentProject")]
        public ProjectBase ParentProject { get; set; }

        /// <summary>
        /// Standard is also left out when it is None (0), so an unset standard never appears in the
        /// written JSON.
        /// </summary>
        [JsonPropertyName("standard")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public ProjectStandard Standard { get; set; }

        /// <summary>
        /// Status has no WhenWritingDefault condition, so Active (0) is still written.
        /// </summary>
        [CompareIgnore]
        [JsonPropertyName("status")]
        public ProjectStatus Status { get; set; }
    }
}
