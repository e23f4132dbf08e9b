/*
 * Time scales from Day (0, also the default) to Year (3), stored in a byte.
 */
using System.ComponentModel;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(Day)]
public enum DateTimeScale : byte
{
    Day = 0,
        Week = 1,
        Month = 2,
        Year = 3
}
