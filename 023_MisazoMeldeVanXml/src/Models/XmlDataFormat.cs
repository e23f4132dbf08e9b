using System.ComponentModel.DataAnnotations;

namespace Misazo.MeldeVan.Xml.Models;

/// <summary>
/// The Display descriptions hold the Norwegian names of the data formats.
/// </summary>
public enum XmlDataFormat : byte
{
    [Display(Description = "")]
    None,

    [Display(Description = "Prosjektdata")]
    ProjectData,

    [Display(Description = "Prisforesporsel")]
    PriceRequest,

    [Display(Description = "Pristilbud")]
    PriceOffer,

    [Display(Description = "Avregning")]
    Invoice,

    [Display(Description = "CSV")]
    CommaSeparatedValues
}
