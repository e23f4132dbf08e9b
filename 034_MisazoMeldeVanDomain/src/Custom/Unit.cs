/*
 * Supplies unit names from the localized resource file: three as static fields for direct
 * comparison, and the full list for selection.
 */
using System.Collections.ObjectModel;
using Misazo.MeldeVan.Domain.Properties;

namespace Misazo.MeldeVan.Domain.Custom;

public class Unit
{
    /// <summary>
    /// These are read once, when the type is first initialized, so they keep the culture that was
    /// active then, while GetList reads the resources again on each call.
    /// </summary>
    public static readonly string KrName = Resources.Unit_Kr;
    public static readonly string RsName = Resources.Unit_Rs;
    public static readonly string TimerName = Resources.Unit_Timer;

    public static ReadOnlyCollection<string> GetList ()
    {
        // A new list on every call, wrapped so that callers cannot change it.
        return new ReadOnlyCollection<string>(new List<string>
        {
            Resources.Unit_Kg,
            Resources.Unit_Tonn,
            Resources.Unit_M,
            Resources.Unit_Mm,
            Resources.Unit_Lm,
            Resources.Unit_Km,
            Resources.Unit_M2,
            Resources.Unit_M3,
            Resources.Unit_Liter,
            Resources.Unit_Rs,
            Resources.Unit_Kr,
            Resources.Unit_Stk,
            Resources.Unit_Timer,
            Resources.Unit_Uker,
            Resources.Unit_Skift,
            Resources.Unit_Dager,
            Resources.Unit_Maneder
        });
    }
}
