/*
 * Up or Down as a byte. Up is 0, so it is both the declared default and the zero value.
 */
using System.ComponentModel;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(Up)]
public enum Direction : byte
{
    Up = 0,
        Down = 1
}
