using System.Collections;
using System.Reflection;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Xunit;

namespace Misazo.MeldeVan.Modules.Tests;

/// <summary>
/// The report classes that take the plain layout print their model: every cell is bound to a
/// member that the row it prints has, and every list band to a list of its model.
/// </summary>
public class PlainReportLayoutTests
{
    [Fact]
    public void PlainLayouts_BindOnlyMembersTheirModelsHave()
    {
        var checkedReports = new List<string>();
        foreach (var type in ReportTypes())
        {
            XtraReport report;
            try
            {
                report = (XtraReport)type.GetConstructors().Single().Invoke([.. type.GetConstructors().Single().GetParameters().Select(p => Fill(p.ParameterType, 0))]);
            }
            catch (TargetInvocationException)
            {
                // Reports built on first-commit report classes (XrPost, Posts) need their designer
                // resources and Windows GDI.
                continue;
            }

            if (report.FindControl("pageInfo", false) is null)
            {
                continue;
            }

            report.CreateDocument();
            if (report.DataSource is null)
            {
                continue;
            }

            CheckBand(report, RowType(report.DataSource.GetType()), type.Name);
            checkedReports.Add(type.FullName!);
        }

        // 61 report classes take the plain layout; the six printing budget posts through XrPost and
        // the deviation notice printing its posts through Posts may not be built here, and the
        // picture is bound once a picture is given.
        Assert.InRange(checkedReports.Count, 53, 60);
    }

    private static void CheckBand(XtraReportBase band, Type rowType, string report)
    {
        foreach (var binding in band.AllControls<XRControl>().Where(c => c.Report == band).SelectMany(c => c.ExpressionBindings))
        {
            var path = binding.Expression.Substring(binding.Expression.IndexOf('[')).TrimEnd(')');
            Assert.True(Member(rowType, path.Trim('[', ']').Split("].[")) is not null, $"{report}: {path} on {rowType.Name}");
        }

        foreach (var list in band.Bands.OfType<DetailReportBand>())
        {
            var listType = Member(RootRowType(band, rowType), list.DataMember.Split('.'));
            Assert.True(listType is not null && listType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(listType), $"{report}: list {list.DataMember}");
            CheckBand(list, RowType(listType), report);
        }
    }

    private static Type RootRowType(XtraReportBase band, Type rowType) =>
        band is DetailReportBand ? RowType(((XtraReportBase)band.RootReport).DataSource.GetType()) : rowType;

    /// <summary>
    /// The type the path leads to, through the rows of each list on the way; null when a member is missing.
    /// </summary>
    private static Type? Member(Type type, string[] path)
    {
        foreach (var name in path)
        {
            var property = RowType(type).GetProperty(name);
            if (property is null)
            {
                return null;
            }

            type = property.PropertyType;
        }

        return type;
    }

    private static Type RowType(Type type) =>
        type == typeof(string) ? type
        : type.IsArray ? type.GetElementType()!
        : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0] ?? type;

    /// <summary>
    /// A model with every flag set, every list holding one row and every member filled, three levels deep.
    /// </summary>
    private static object? Fill(Type type, int depth)
    {
        if (type == typeof(string)) return "x";
        if (type == typeof(bool)) return true;
        if (type.IsValueType) return Activator.CreateInstance(type);
        if (type.IsInterface || depth > 3 || type == typeof(byte[])) return null;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            var list = (IList)Activator.CreateInstance(type)!;
            // The lists print their rows: a row too deep to fill is left out, not added as null.
            if (Fill(type.GetGenericArguments()[0], depth + 1) is { } row) list.Add(row);
            return list;
        }

        if (type.GetConstructor(Type.EmptyTypes) is null) return null;
        var value = Activator.CreateInstance(type)!;
        foreach (var property in type.GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
        {
            try
            {
                property.SetValue(value, Fill(property.PropertyType, depth + 1));
            }
            catch (TargetInvocationException)
            {
                // A setter that works out other members from ones not set yet keeps its default.
            }
        }

        return value;
    }

    private static IEnumerable<Type> ReportTypes()
    {
        Type[] types;
        try
        {
            types = typeof(PlainLayout).Assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
            // The views need the WinForms runtime, which is not here; the reports do not.
            types = [.. e.Types.OfType<Type>()];
        }

        return types.Where(t => t.IsSubclassOf(typeof(XtraReport)) && !t.IsAbstract && t.GetConstructors().Length == 1);
    }
}
