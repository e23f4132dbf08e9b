/*
 * Two selectable environments whose display names come from the Resources class, so labels follow
 * the resource strings rather than the member names.
 */
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Configuration.Models
{
    public enum DitioEnvironment
    {
        [Display(Name = nameof(Resources.DitioTestEnvironment), ResourceType = typeof(Resources))]
        Test,
        [Display(Name = nameof(Resources.DitioProductionEnvironment), ResourceType = typeof(Resources))]
        Production
    }
}
