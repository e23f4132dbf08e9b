using System.ComponentModel;

namespace Misazo.MeldeVan.Domain.Enums
{
    /// <summary>
    /// These values are 1 to 3 in sequence, not years as in Ns3420Version. Code must not compare
    /// versions across the two enums by number.
    /// </summary>
    [DefaultValue(None)]
    public enum Ns3459Version
    {
        [Display(Description = "")]
        None = 0,
        [Display(Description = "NS3459: 2009")]
        Ns34592009 = 1,
        [Display(Description = "NS3459: 2012")]
        Ns34592012 = 2,
        [Display(Description = "NS3459: 2023")]
        Ns34592023 = 3,
    }
}
