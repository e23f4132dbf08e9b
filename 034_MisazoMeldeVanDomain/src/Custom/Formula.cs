/*
 * Turns free-typed formula text into a decimal. Evaluate first strips every character other than
 * digits, brackets, '.', '+', '-', '*' and '/', turning commas into dots. It then repeatedly
 * replaces each innermost bracket group with its evaluated value. EvaluatePrimitive computes the
 * remaining bracket-free text with Jace.
 */
using System.Text.RegularExpressions;
using Jace;
using Jace.Execution;
using static System.Globalization.CultureInfo;

namespace Misazo.MeldeVan.Domain.Custom;

public static class Formula
{
    private static readonly Regex CleanFormula = new("[^\\(\\)\\.\\-\\+\\*\\/\\d]");
    private static readonly Regex InnerFormula = new("\\(([^\\(\\)]*)\\)");
    private static readonly Regex WrongDecimal = new("(?<!\\d)\\.");
    private static readonly Regex UnwantedTrail = new("[^\\d]+$");

    /// <summary>
    /// Worked example: "2,5 m*(3+(1+1))" cleans to "2.5*(3+(1+1))", then becomes "2.5*(3+2)", then
    /// "2.5*5", which gives 12.5. A bracket group that evaluates to null, such as "()", is replaced
    /// by nothing.
    /// </summary>
    public static decimal? Evaluate(string formula)
    {
        // Null or empty input yields null before any regex runs.
        if (string.IsNullOrEmpty(formula))
            return null;

        // Clean
        formula = CleanFormula.Replace(formula, p => p.Value == "," ? "." : string.Empty);

        // Solve funny brackets
        while (InnerFormula.IsMatch(formula))
            formula = InnerFormula.Replace(formula, p => EvaluatePrimitive(p.Groups[1].Value)?.ToString(InvariantCulture) ?? string.Empty);

        // Solve simple linear formula
        return EvaluatePrimitive(formula);
    }

    //------------------------------------------------------------

    private static decimal? EvaluatePrimitive(string formula)
    {
        // Trim the unwanted trailing characters
        formula = UnwantedTrail.Replace(formula, string.Empty);
        // Text that was only trailing non-digits, such as "+)", ends up empty here and yields
        // null.
        if (string.IsNullOrEmpty(formula))
            return null;

        // A dot with no digit before it gets a leading zero, so ".5+1" becomes "0.5+1".
        formula = WrongDecimal.Replace(formula, "0.");
        // A new engine is built on every call, with invariant culture, so '.' is always the
        // decimal separator regardless of the machine's locale.
        var engine = new CalculationEngine(new JaceOptions
                                           {
                                               CultureInfo = InvariantCulture,
                                               ExecutionMode = ExecutionMode.Compiled,
                                               CacheEnabled = true,
                                               OptimizerEnabled = false,
                                               CaseSensitive = false
                                           });
        // Jace's double result is converted to decimal; syntax errors from Jace are not caught
        // here.
        return Convert.ToDecimal(engine.Calculate(formula));
    }
}
