/*
 * User roles with implicit values 0 to 9. Each named role carries a DataAnnotations Display
 * attribute whose Name is a key in the Resources class, which lets the display name be looked up
 * through that resource type. None has only an empty Description and no Name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Connected.Properties;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums;

[DefaultValue(None)]
public enum Role
{
    [Display(Description = "")]
    None = 0,

    [Display(Name = nameof(Resources.GC_Role_OrganizationAdministrator), ResourceType = typeof(Resources))]
    OrganizationAdministrator,

    [Display(Name = nameof(Resources.GC_Role_ProjectsOwner), ResourceType = typeof(Resources))]
    ProjectsOwner,

    [Display(Name = nameof(Resources.GC_Role_ProjectAdministrator), ResourceType = typeof(Resources))]
    ProjectAdministrator,

    [Display(Name = nameof(Resources.GC_Role_ProjectLeader), ResourceType = typeof(Resources))]
    ProjectLeader,

    [Display(Name = nameof(Resources.GC_Role_ContractEngineer), ResourceType = typeof(Resources))]
    ContractEngineer,

    [Display(Name = nameof(Resources.GC_Role_Surveyor), ResourceType = typeof(Resources))]
    Surveyor,

    [Display(Name = nameof(Resources.GC_Role_Foreman), ResourceType = typeof(Resources))]
    Foreman,

    [Display(Name = nameof(Resources.GC_Role_FieldWorker), ResourceType = typeof(Resources))]
    FieldWorker,

    [Display(Name = nameof(Resources.GC_Role_Customer), ResourceType = typeof(Resources))]
    Customer
}
