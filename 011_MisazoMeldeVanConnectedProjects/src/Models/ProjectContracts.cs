/*
 * Two wrappers that both use the JSON key "contracts". One holds full Contract objects and the
 * other holds ContractMeta summaries, and each returns false from ShouldSerializeContracts when
 * its list is null or empty.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models
{
    public class ProjectContracts
    {
        [JsonPropertyName("contracts")]
        public List<Contract> Contracts { get; set; } = new List<Contract>();

        public bool ShouldSerializeContracts()
        {
            return Contracts != null && Contracts.Count > 0;
        }

    }

    public class ProjectContractsMeta
    {
        [JsonPropertyName("contracts")]
        public List<ContractMeta> Contracts { get; set; } = new List<ContractMeta>();

        public bool ShouldSerializeContracts()
        {
            return Contracts != null && Contracts.Count > 0;
        }
    }
}
