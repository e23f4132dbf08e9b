namespace Misazo.MeldeVan.Domain.Enums;

/// <summary>
/// Marks the resources that stand for hours booked without a specified resource.
/// </summary>
public enum ResTypeUnspecType : byte
{
    Specified = 0,
    Unspecified = 1
}
