/*
 * Decimal helpers that change only the scale, meaning how many trailing zeros are kept, never the
 * numeric value.
 */
using System.Globalization;

namespace Misazo.MeldeVan.Shared.Extensions;

public static class DecimalExtensions
{
    public static decimal Normalize(this decimal value)
    {
        // Dividing by 1 with 28 zero places drops trailing zeros, e.g. 2.500m becomes 2.5m.
        return value / 1.0000000000000000000000000000m;
    }

    public static decimal EnsureTwoDecimalPlaces(this decimal value)
    {
        // Adding 0.00m gives at least two places, e.g. 2.5m becomes 2.50m, while 2.555m keeps
        // three.
        return decimal.Add(value, 0.00m);
    }

    public static decimal StripTrailingZeroes(this decimal value)
    {
        return decimal.Parse(value.ToString("G29", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
    }
}
