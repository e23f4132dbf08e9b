/*
 * Builds report names that are safe to use as file names. An optional tender, addition or invoice
 * prefix comes first, then the project number with an underscore when present, the truncated
 * project name and the report name. Any character outside letters, digits, space, Norwegian
 * letters, period, comma and hyphen becomes an underscore.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Reports.Services;

internal static partial class Service
{
    public static string GetReportName(string name)
    {
        return StripSpecialChars(name);
    }

    public static string GetReportName(string name, IReadonlyProject? project)
    {
        // For number "12", project "Hus/A" and name "Plan", this gives "12_Hus/A_Plan", which
        // becomes "12_Hus_A_Plan".
        return project is null ? GetReportName(name) : StripSpecialChars($"{FormatNumber(project.Number)}{(project.Name.Length > 50 ? project.Name[..50] : project.Name)}_{name}");
    }

    public static string GetReportName(string name, IReadonlyProject project, Tender tender)
    {
        return StripSpecialChars(
            $"{tender.Name}_{FormatNumber(project.Number)}{(project.Name.Length > 30 ? project.Name[..30] : project.Name)}_{name}");
    }

    public static string GetReportName(string name, IReadonlyProject project, Addition addition)
    {
        return StripSpecialChars(
            $"{addition.AdditionTypeName}_{addition.Number}_{FormatNumber(project.Number)}{(project.Name.Length > 30 ? project.Name[..30] : project.Name)}_{name}");
    }

    public static string GetReportName(string name, IReadonlyProject project, OutgoingInvoice invoice)
    {
        return StripSpecialChars(
            $"{invoice.OutgoingInvoiceType.GetName()}_{invoice.SequenceNr}_{FormatNumber(project.Number)}{(project.Name.Length > 30 ? project.Name[..30] : project.Name)}_{name}");
    }

    public static float GetStringMaxWidth(string[] strings, Font font)
    {
        // Null entries are skipped, and on equal length the later string wins. An empty array
        // measures "".
        var longest = strings.Aggregate("", (max, cur) => cur is not null && max is not null && max.Length <= cur.Length ? cur : max ?? string.Empty);

        using var g = Graphics.FromHwnd(nint.Zero);
        var width = g.MeasureString(longest, font);
        // Narrow results are raised to a minimum width of 60.
        return width.Width < 60 ? 60 : width.Width;
    }

    private static string FormatNumber(string? number) => string.IsNullOrEmpty(number) ? string.Empty : $"{number}_";

    private static string StripSpecialChars(string input) => StripCharsRegex().Replace(input, "_");

    [GeneratedRegex(@"[^a-zA-Z0-9 ØøÅåÆæ.,\-]")]
    private static partial Regex StripCharsRegex();
}
