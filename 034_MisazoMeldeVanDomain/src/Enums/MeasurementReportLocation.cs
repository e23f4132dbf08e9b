/*
 * A flag set stored as a byte. ChapterLevel1 is bit 0 (1) and PostLevel is bit 1 (2), so both
 * together give 3, which has no name of its own. Root is 0, so HasFlag(Root) is true for every
 * value.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(Root)]
[Flags]
public enum MeasurementReportLocation : byte
{
    [Display(Description = "")]
        Root = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.MeasurementReportLocation_ChapterLevel1))]
        ChapterLevel1 = 1 << 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.MeasurementReportLocation_PostLevel))]
        PostLevel = 1 << 1,
        Chapter = ChapterLevel1,
        PostNr = PostLevel
}
