using System.ComponentModel.DataAnnotations;

namespace Misazo.MeldeVan.Xml.Models;

/// <summary>
/// The Display descriptions hold the Norwegian names of the data formats. It lives beside the schema classes
/// because the 2012 header (nstGenerelt.Dataformat) and the project (Project.XmlDataFormat) carry it too.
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
    CommaSeparatedValues,

    /// <summary>
    /// No format chosen; it has the value of None.
    /// </summary>
    NotSet = None,

    [Display(Description = "NS3459:2012")]
    NS3459V2012 = CommaSeparatedValues + 1,

    [Display(Description = "XML")]
    Xml,

    [Display(Description = "TDV")]
    Tdv
}
