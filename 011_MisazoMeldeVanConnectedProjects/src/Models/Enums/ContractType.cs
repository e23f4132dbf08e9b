/*
 * Contract kinds, fixed at Budget = 0 and Addition = 1 and written by name in JSON.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums
{
    public enum ContractType
    {
        [JsonStringEnumMemberName(nameof(Budget))]
        Budget = 0,

        [JsonStringEnumMemberName(nameof(Addition))]
        Addition = 1
    }
}
