/*
 * Holds a partner's tenant relations, starting empty; ShouldSerializeTenantRelations is true only
 * for a non-null list with at least one relation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class Partner
{
    public bool ShouldSerializeTenantRelations()
    {
        return TenantRelations is not null && TenantRelations.Any();
    }

    [JsonPropertyName("tenantRelations")]
    public List<TenantRelation> TenantRelations { get; set; } = [];
}
