using System.Resources;
using System.Resources.Extensions;
using DevExpress.Data;
using Misazo.MeldeVan.Module.Views.Budgeting;
using Xunit;

namespace Misazo.MeldeVan.Shell.Tests;

/// <summary>
/// The budget grid's footer totals come from the view's CustomSummaryCalculate handler, which the grid raises only
/// for summary items of type Custom. Each column summary is read as the designer code reads it: its type from
/// "colX.Summary", its field from "colX.Summary1". Read through a plain ResourceManager, so no control is created.
/// </summary>
public class GridFooterSummaryTests
{
    [Fact]
    public void BudgetView_FooterSummaries_AreCustomForTheFieldsCalculateTotalsFills()
    {
        const string name = "Misazo.MeldeVan.Module.Views.Budgeting.BudgetView";
        var assembly = typeof(BudgetViewCommand).Assembly;
        var resources = new ResourceManager(name, assembly);
        // only the keys are listed, as the set also holds images that do not load on this runtime
        var keys = new List<string>();
        using (var reader = new DeserializingResourceReader(assembly.GetManifestResourceStream(name + ".resources")!))
        {
            var entries = reader.GetEnumerator();
            while (entries.MoveNext())
            {
                keys.Add((string)entries.Key);
            }
        }
        var summaries = keys.Where(k => k.EndsWith(".Summary"))
            .ToDictionary(k => resources.GetString(k + "1")!, k => (SummaryItemType)resources.GetObject(k)!);

        // the keys BudgetView.CalculateTotals puts into _budgetTotals
        string[] calculated =
        [
            "MarkupAmount", "Risk1Amount", "Risk2Amount", "Risk1Percent", "Risk2Percent", "TotalCoverPercent", "PostCost",
            "PostPrice", "ContributionMargin", "Quantity", "VatIncluded", "VatAmount", "MarkupPercent", "ContributionMarginPercent"
        ];
        Assert.Equal(calculated.Order(), summaries.Where(s => s.Value == SummaryItemType.Custom).Select(s => s.Key).Order());
        Assert.Equal(SummaryItemType.Count, summaries["PostNr"]);
    }
}
