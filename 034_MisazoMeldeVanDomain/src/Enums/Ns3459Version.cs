/*
 * Version choice stored as an int, with three real versions numbered 1 to 3 and labelled through
 * Display Description. Every later name aliases one of them, so v2023_05 and v2024_06 both resolve
 * to Ns34592023 (3), and Unknown resolves to None.
 */
using System.ComponentModel;

namespace Misazo.MeldeVan.Domain.Enums
{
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
        NS34590_121 = Ns34592009,
        NS34590_130 = Ns34592012,
        NS34592_140 = Ns34592023,
        NS_3459_V1 = Ns34592009,
        NS_3459_V2 = Ns34592012,
        NS_3459_V3 = Ns34592023,
        Unknown = None,
        YEAR_2009 = Ns34592009,
        YEAR_2012 = Ns34592012,
        YEAR_2023 = Ns34592023,
        v2018_10 = Ns34592012,
        v2023_05 = Ns34592023,
        v2024_06 = Ns34592023
    }
}
