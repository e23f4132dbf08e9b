/*
 * Byte-valued choice among Item (0, the default), All and Unmarked.
 */
using System.ComponentModel;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(Item)]
public enum ItemBase : byte
{
    Item = 0,
        All = 1,
        Unmarked = 2
}
