/*
 * Classifies a contact address entry as a byte: a postal address, or one of the channels email,
 * fax, mobile, phone or web. These are numbered 1 to 6 with localized names from Resources, and
 * None at 0 shows as blank.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(None)]
public enum AddressCategory : byte
{
    [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AddressCategory_ADDRESS))]
        Address = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AddressCategory_EMAIL))]
        Email = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AddressCategory_FAX))]
        Fax = 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AddressCategory_MOBILE))]
        Mobile = 4,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AddressCategory_PHONE))]
        Phone = 5,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AddressCategory_WEB))]
        Web = 6
}
