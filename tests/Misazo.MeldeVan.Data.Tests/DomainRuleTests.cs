/*
 * Checks budget domain rules: how the calculator turns a line's formula into quantities, cost and
 * price, how loose formula text evaluates, how the budget comparer orders posts, and how a post
 * number schema stores a custom level. Each test builds its entities in memory.
 */
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;
using Xunit;

namespace Misazo.MeldeVan.Data.Tests;

public class DomainRuleTests
{
    [Fact]
    public void BudgetCalculator_EvaluatesTheLineFormulaIntoQuantitiesCostAndPrice()
    {
        var budget = new Budget { Quantity = 10M };
        var line = new Calculation { Formula = "2*(3+1)", Frequency = "2", ResourceSelfCost = 5M, MarkupPercent = 10M };
        budget.Calculation.Add(line);

        // The line is already in budget.Calculation, and the results are read back from both the
        // line and the budget.
        new BudgetCalculator(new Project()).CalculationFormulaModified(line, budget);

        Assert.Equal(8M, line.UnitQuantity);
        // 0.125 is 1 / 8, the unit quantity inverted.
        Assert.Equal("0.125", line.Formula2);
        Assert.Equal(160M, line.ResourceQuantity);   // 8 per unit x frequency 2 x quantity 10
        Assert.Equal(800M, budget.PostCost);         // 160 x 5
        // 800 cost over the budget quantity 10; the unit price below is 880 / 10 the same way.
        Assert.Equal(80M, budget.UnitCost);
        Assert.Equal(880M, budget.PostPrice);        // cost plus the line's 10 % markup
        Assert.Equal(88M, budget.UnitPrice);
    }

    /// <summary>
    /// A comma reads as a decimal point, a trailing operator is dropped, and empty or non-numeric
    /// text gives null.
    /// </summary>
    [Theory]
    [InlineData("1,5", "1.5")]
    [InlineData("3*", "3")]
    [InlineData(".5+1", "1.5")]
    [InlineData("2*(3+(1))", "8")]
    [InlineData("", null)]
    [InlineData("abc", null)]
    public void Formula_Evaluate(string formula, string expected)
    {
        // Invariant culture makes "1.5" parse the same on any machine.
        Assert.Equal(expected is null ? null : decimal.Parse(expected, System.Globalization.CultureInfo.InvariantCulture), Formula.Evaluate(formula));
    }

    /// <summary>
    /// "/1/" sorts before "/2/" although post number 10 exceeds 9; numeric sequence numbers put 2
    /// before 10, text ones put "2" after "10"; 10.2 follows 9.1 as 10 against 9.
    /// </summary>
    [Theory]
    [InlineData(null, "/1/", "/2/", "1", "1", "10", "9", -1)] // chapter path first
    [InlineData(null, "/2/", "/1/2/", "1", "1", "1", "1", 1)]
    [InlineData(true, null, null, "2", "10", "1", "1", -1)]    // numeric sequence numbers by value
    [InlineData(false, null, null, "2", "10", "1", "1", 1)]    // text sequence numbers ordinally
    [InlineData(null, null, null, "1", "1", "10.2", "9.1", 1)] // then post numbers block by block
    public void BudgetComparer_OrdersByChapterThenSequenceThenPostNr(bool? numericSequence, string path1, string path2,
        string seq1, string seq2, string postNr1, string postNr2, int expectedSign)
    {
        var schema = new PostNrSchema();
        // Null keeps the schema's default.
        if (numericSequence is { } numeric)
        {
            schema.SequenceNr1.IsNumeric = numeric;
        }

        var comparer = new BudgetComparer([schema]);
        var b1 = new Budget { ChapterPath = path1, SequenceNr1 = seq1, PostNr = postNr1 };
        var b2 = new Budget { ChapterPath = path2, SequenceNr1 = seq2, PostNr = postNr2 };

        // Only the sign of Compare is checked.
        Assert.Equal(expectedSign, Math.Sign(comparer.Compare(b1, b2)));
    }

    [Fact]
    public void PostNrSchema_KeepsCustomTypeFourAsChapterLevelAndSequenceNumberTypesApart()
    {
        var schema = new PostNrSchema();
        var level = new PostNrLevel(PostnrType.Type4) { IsActive = true };
        schema.ApplyLevel(1, level);

        // The Type4 level comes back as chapter level 1, while the first sequence number keeps its
        // own type and numeric flag.
        Assert.Same(level, schema.GetChapterLevel(1));
        Assert.Equal(PostnrType.SequenceNr1, schema.SequenceNr1.PostnrType);
        Assert.True(schema.SequenceNr1.IsNumeric);
    }
}
