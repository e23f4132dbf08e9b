using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Reports.Services;
using Xunit;

namespace Misazo.MeldeVan.Modules.Tests;

/// <summary>
/// The file name every report preview and export offers: project number and name before the report
/// name, characters a file name cannot hold replaced.
/// </summary>
public class ReportsTests
{
    [Theory]
    [InlineData("12", "Skole", "Kalkyle", "12_Skole_Kalkyle")]
    [InlineData(null, "Skole", "Kalkyle", "Skole_Kalkyle")]
    [InlineData("12", "Skole/Bygg: A*", "Tilbud?", "12_Skole_Bygg_ A__Tilbud_")]
    public void GetReportName_JoinsProjectAndStripsSpecialChars(string? number, string name, string report, string expected)
    {
        var project = new Project { Number = number, Name = name };

        Assert.Equal(expected, Service.GetReportName(report, project));
    }

    [Fact]
    public void GetReportName_CutsLongProjectNamesTo50()
    {
        var project = new Project { Number = "7", Name = new string('a', 60) };

        Assert.Equal($"7_{new string('a', 50)}_X", Service.GetReportName("X", project));
    }
}
