/*
 * The part a tenant plays in a project, fixed at None 0, ContractingEntity 1 and Contractor 2.
 */
using System.ComponentModel;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums
{
    [DefaultValue(None)]
    public enum TenantRoleInProject
    {
        None = 0,
        ContractingEntity = 1,
        Contractor = 2,
    }
}
