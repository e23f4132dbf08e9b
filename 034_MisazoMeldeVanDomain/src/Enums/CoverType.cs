/*
 * Cover kinds stored as a byte. Overhead equals Risk1 and FixedCost equals Risk2.
 */
namespace Misazo.MeldeVan.Domain.Enums;


public enum CoverType : byte
{
    Markup = 0,
        Risk1 = 1,
        Risk2 = 2,
    FixedCost = Risk2,
    Overhead = Risk1
}
