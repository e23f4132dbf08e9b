namespace Misazo.MeldeVan.Common.Extensions;

public static class DateTimeOffsetExtensions
{
    /// <summary>
    /// The same moment and offset without the fraction of a second.
    /// </summary>
    public static DateTimeOffset TruncateToSeconds(this DateTimeOffset value)
    {
        return value.AddTicks(-(value.Ticks % TimeSpan.TicksPerSecond));
    }
}
