/*
 * Bit-mask helpers on long values. HasAllFlags needs every bit of flags set and HasAnyFlags needs
 * one, so HasAllFlags(x, 0) is true and HasAnyFlags(x, 0) is false.
 */
namespace Misazo.MeldeVan.Common.Extensions;

public static class FlagExtensions
{
    public static bool HasAllFlags(this long e, long flags)
    {
        return (e & flags) == flags;
    }

    public static bool HasAnyFlags(this long e, long flags)
    {
        return (e & flags) != 0;
    }

    public static long AddFlag(this long e, long flag)
    {
        return e | flag;
    }

    public static long RemoveFlag(this long e, long flag)
    {
        return e & ~flag;
    }
}
