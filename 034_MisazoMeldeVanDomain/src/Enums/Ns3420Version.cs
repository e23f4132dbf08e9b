/*
 * Version choice whose numbers equal the version they name, such as 30 for 3.0 and 2009 for 2009,
 * so the enum needs int rather than byte. Each Display Description holds the shown label, and None
 * is 0 with a blank label.
 */
using System.ComponentModel;

namespace Misazo.MeldeVan.Domain.Enums
{
    [DefaultValue(None)]
    public enum Ns3420Version
    {
        [Display(Description = "")]
        None = 0,
        [Display(Description = "3.0")]
        Ns342030 = 30,
        [Display(Description = "4.0")]
        Ns342040 = 40,
        [Display(Description = "2009")]
        Ns34202009 = 2009,
        [Display(Description = "2011")]
        Ns34202011 = 2011,
        [Display(Description = "2012")]
        Ns34202012 = 2012,
        [Display(Description = "2019")]
        Ns34202019 = 2019,
        [Display(Description = "2021")]
        Ns34202021 = 2021,
        [Display(Description = "2023")]        
        Ns34202023 = 2023,
    }
}
