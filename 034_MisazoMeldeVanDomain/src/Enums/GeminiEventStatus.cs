/*
 * Status of an event as a byte: None, then Pending, Accepted and Denied. Their Display names are
 * looked up under literal keys in GeminiEventStatusResources rather than in the shared Resources
 * class.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums
{
    [DefaultValue(None)]
    public enum GeminiEventStatus : byte
    {
        [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(GeminiEventStatusResources), Name = "Pending")]
        Pending = 1,
        [Display(ResourceType = typeof(GeminiEventStatusResources), Name = "Accepted")]
        Accepted = 2,
        [Display(ResourceType = typeof(GeminiEventStatusResources), Name = "Denied")]
        Denied = 3
    }
}
