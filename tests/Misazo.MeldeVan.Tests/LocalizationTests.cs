/*
 * Looks up tray resource ids in Localizer.Instance for several cultures, covering a language
 * without a column, an empty translation that falls back to English, and an id missing from the
 * table.
 */
using System.Globalization;
using Misazo.MeldeVan.Localization;
using Xunit;

namespace Misazo.MeldeVan.Tests;

public class LocalizationTests
{
    /// <summary>
    /// Each resource id is this prefix followed by the item name.
    /// </summary>
    private const string Base = "Misazo.MeldeVan.Svc.Tray.Properties.Resources.";

    [Theory]
    [InlineData("nb-NO", "Open", "Åpne")]
    [InlineData("sv", "Restart", "Starta om")]
    [InlineData("en", "Open", "Open")]
    [InlineData("de", "Exit", "Exit")]   // a language without a column reads English
    [InlineData("sv", "Exit", "Exit")]   // an empty translation falls back to English
    public void Localize_looks_up_the_table_by_culture(string culture, string item, string expected)
    {
        Assert.True(Localizer.Instance.Localize(new CultureInfo(culture), Base + item, out var value));
        Assert.Equal(expected, value);
    }

    [Fact]
    public void Localize_reports_an_unknown_id_so_callers_keep_their_text()
    {
        Assert.False(Localizer.Instance.Localize(new CultureInfo("nb-NO"), Base + "Nothing", out _));
    }
}
