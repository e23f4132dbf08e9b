/*
 * Builds an editable description of a budget post from a catalogue work code and any description
 * saved earlier, then writes the user's choices back onto the budget. The constructor or Create
 * fills the template, the caller edits matrix selections and requirements, Validate checks them,
 * and PopulateBudget stores the formatted code and a JSON WorkCodeText. Matrix selections are tied
 * to the placeholder characters '-', 'x' and 'y' in the source code. ExtractNumbers reads them out
 * of an existing formatted code through GetPattern, and GetFormattedCode puts them back in matrix
 * list order.
 */
using System.Text;
using System.Text.RegularExpressions;
using Mapster;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Xml.Description.Models;
using static Misazo.MeldeVan.Domain.Properties.Resources;

namespace Misazo.MeldeVan.Xml.Description;

using Text = Misazo.MeldeVan.Xml.Description.Models.Text;

public partial class DescriptionTemplate : DescriptionTemplateModel, IDescriptionTemplate
{
    /// <summary>
    /// Kept so PopulateBudget can serialize the WorkCodeText it builds.
    /// </summary>
    private readonly IJsonSerializer _jsonSerializer;

    /// <summary>
    /// Restores a template from saved JSON. Empty input or a failed deserialization gives a
    /// template with only the default requirement list; otherwise Mapster copies the model's values
    /// onto it.
    /// </summary>
    public static DescriptionTemplate Create(IJsonSerializer jsonSerializer, string json)
    {
        var template = new DescriptionTemplate(jsonSerializer);

        if (string.IsNullOrEmpty(json))
            return template;

        if (jsonSerializer.TryDeserialize<DescriptionTemplateModel>(json) is (true, {} model))
            model.Adapt(template);

        return template;
    }

    /// <summary>
    /// For standard and unit, the budget's values win over the work code's. For the source code,
    /// the work code's own code wins, so a changed work code replaces an older source code.
    /// </summary>
    public DescriptionTemplate(IJsonSerializer jsonSerializer, Budget budget = null, WorkCode wc = null)
    {
        _jsonSerializer = jsonSerializer;

        Standard = budget?.Standard ?? wc?.Standard?.Value;
        SourceCode = wc?.Code ?? budget?.SourceWorkCode;
        UnitName = budget?.UnitName ?? wc?.UnitName;
        QuantityRule = wc?.QuantityRule;
        Title = wc?.Name;

        // Builds one unchecked entry per item listed for Requirement. Each label is the last
        // character of the lowercased item value, then ')' and the item text.
        Requirements = Domain.Enums.Requirement.None.ToListItem()
            .Select(p => new Models.Requirement
            {
                Key = (Domain.Enums.Requirement)p.Value,
                Name = $"{p.Value.ToString().ToLower().Last()}) {p.Text}",
            })
            .ToList();

        // Only the first budget description is read. Saved requirements tick the matching default
        // entries and bring back their RTF; saved keys with no default entry are dropped.
        if (budget is {BudgetDescription.Count: > 0})
        {
            QuantityRule = budget.BudgetDescription[0].QuantityRule;

            if (jsonSerializer.TryDeserialize<WorkCodeText>(budget.BudgetDescription[0].JsonWorkCodeText) is (true, {} wct))
            {
                Title    = wct.Title;
                Matrices = wct.Matrices.Select(p => new MatrixOption {Keyword = p.Keyword, SelectedValue = p.Text, PostSpecifications = p.PostSpecifications}).ToList();
                Keywords = wct.Keywords;

                wct.Requirements.ForEach(p =>
                {
                    if (Requirements.FirstOrDefault(w => w.Key == p.Key) is {} c)
                    {
                        c.Checked = true;
                        c.Rtf     = p.Rtf;
                    }
                });
            }
        }

        // For catalogue standards, each matrix is re-linked to the work code's variables. Example:
        // source code '23.1-x' and budget code '23.1407' give numbers ['23.1407', '4', '07'], so
        // the first variable with values takes '4' and the second takes '07'.
        if (wc?.Standard is {IsCustom: false})
        {
            // Matching matrix options from database with extracted numbers from source work code
            var i       = 0;
            var numbers = ExtractNumbers(budget?.WorkCode, wc.Code);
            foreach (var v in wc.WorkCodeVariables.Where(p => p.Values is { Count: > 0 }).ToArray())
            {
                // Counted before use because numbers[0] is the whole regex match. Variables
                // without values are skipped and take no number.
                i++;

                var matrix = Matrices.FirstOrDefault(p => StringsEqual(p.Keyword, v.Keyword));
                if (matrix == null)
                {
                    matrix = new MatrixOption {Keyword = v.Keyword};
                    Matrices.Add(matrix);
                }

                matrix.Keyword     = v.Keyword;
                matrix.Placeholder = v.Name;
                matrix.Values = v.Values.Select(p => new MatrixValue { Nr = p.Nr, Value = p.Value }).OrderBy(p => p.Nr).ToList();

                if (numbers.Length > i)
                {
                    var nr    = numbers[i];
                    // A catalogue value is picked when two tests pass. Its text must match the
                    // current selection, or the number must be a custom one. Its number must equal
                    // the extracted one, or the code must still have held a placeholder at that
                    // spot.
                    var value = v.Values.FirstOrDefault(p => (StringsEqual(p.Value, matrix.SelectedValue) || _customNumbers.Contains(nr)) && (p.Nr == nr || _sourceNumbers.Contains(nr)));
                    if (value is not null)
                    {
                        matrix.SelectedNr = value.Nr;
                        // For a custom number the earlier selection was the user's own text, so it
                        // moves to CustomValue before the catalogue text replaces it.
                        if (_customNumbers.Contains(value.Nr))
                            matrix.CustomValue = matrix.SelectedValue;
                        matrix.SelectedValue = value.Value;
                    }
                }
            }

            // The 'Andre krav' label is removed first. RTF text (starting with '{\') and text of a
            // non-NS standard become the under text as they are; the returns only skip the keyword
            // step below.
            if (!string.IsNullOrEmpty(wc.UnderText) && OtherDemandsRegex().Replace(wc.UnderText, "").Trim() is {} uTxt)
            {
                if (uTxt.StartsWith("{\\"))
                {
                    UnderText = new Text {Rtf = uTxt};
                    return;

                }

                if (!wc.Standard.IsNs)
                {
                    UnderText = new Text {Plain = uTxt};
                    return;
                }

                // For NS standards every non-blank line is a keyword. A line not yet among the
                // keywords is inserted at its line position, capped at the list end, so saved
                // keywords stay and new ones follow the text order.
                var lines = uTxt.Split([Environment.NewLine, "\n"], StringSplitOptions.None).Where(c => !string.IsNullOrWhiteSpace(c)).ToArray();
                var n     = 0;
                foreach (var line in lines)
                {
                    var kw = line.Trim(' ', ':');
                    if (Keywords.All(w => w.Keyword.Trim(' ', ':') != kw))
                        Keywords.Insert(Math.Min(n, Keywords.Count), new WorkCodeText.KeywordOption {Keyword = kw});

                    n++;
                }
            }
        }
    }

    /// <summary>
    /// Selection numbers that stand for a user-typed value. Field initializers run before the
    /// constructor body, so both arrays are ready there. The second array holds extracted values
    /// meaning the code still had a placeholder, or nothing, at that spot.
    /// </summary>
    private readonly string[] _customNumbers = ["9", "99", "999"];
    private readonly string[] _sourceNumbers = ["-", "x", "y", "", null];

    /// <summary>
    /// Only late NS standards are checked. Any matrix without a selected value, or with a custom
    /// number and no custom text, fails the check and sets Error.
    /// </summary>
    public bool Validate()
    {
        Error = null;

        if (Domain.Entities.Standard.Create(Standard).IsLateNs && Matrices.Any(p => string.IsNullOrEmpty(p.SelectedValue) || _customNumbers.Contains(p.SelectedNr) && string.IsNullOrEmpty(p.CustomValue)))
        {
            Error = ErrorSelectAllWorkcodeValues;
            return false;
        }

        return true;
    }

    /// <summary>
    /// Standard, source code and unit are copied only when the source code changed. Example for a
    /// process budget: source '23.1-x' gives SequenceNr1 '23' and SequenceNr2 '1-x'.
    /// </summary>
    public void PopulateBudget(Budget budget)
    {
        if (budget.SourceWorkCode != SourceCode)
        {
            budget.Standard       = Standard;
            budget.SourceWorkCode = SourceCode;
            budget.UnitName       = UnitName;
            if (budget.IsProcess)
            {
                var idx = SourceCode.Split('.');
                budget.SequenceNr1 = idx[0];
                budget.SequenceNr2 = idx.Length > 1 ? idx[1] : null;
            }
        }

        budget.WorkCode = GetFormattedCode();

        // Fill XML-specific properties
        if (!Domain.Entities.Standard.Create(budget.Standard).IsCustom)
        {
            // Built only when the budget's standard, possibly just updated above, is a catalogue
            // one. Custom matrix numbers store the custom text, and only checked requirements are
            // kept. The result goes into the first budget description, which is created with a new
            // version 7 Guid if none exists.
            var wct = new WorkCodeText
            {
                Title = Title,
                Matrices = Matrices.Select(p => new WorkCodeText.MatrixOption
                {
                    Keyword = p.Keyword,
                    PostSpecifications = p.PostSpecifications,
                    Text = _customNumbers.Contains(p.SelectedNr) ? p.CustomValue : p.SelectedValue
                }).ToList(),
                Keywords = Keywords,
                Requirements = Requirements.Where(p => p.Checked).Select(c => new WorkCodeText.Requirement
                {
                    Key = c.Key,
                    Rtf = c.Rtf
                }).ToList(),
            };

            if (budget.BudgetDescription.Count == 0)
            {
                var desc = new BudgetDescription {Id = Guid.CreateVersion7(), BudgetId = budget.Id};
                budget.BudgetDescription.Add(desc);
            }

            budget.BudgetDescription[0].QuantityRule    = QuantityRule;
            budget.BudgetDescription[0].JsonWorkCodeText = _jsonSerializer.Serialize(wct);
        }

        if (budget.UnitName == Unit.RsName)
        {
            budget.Quantity = 1;
            budget.PrognosedQuantity = 1;
        }
    }

    /// <summary>
    /// Returns null without a source code. Each placeholder character takes the next matrix's
    /// SelectedNr, keeping the character when that is empty or the matrices run out; a trailing 'A'
    /// marks any checked requirement. Example: '23.1-x' with numbers '4' and '07' and one checked
    /// requirement gives '23.1407A'.
    /// </summary>
    public string GetFormattedCode()
    {
        if (string.IsNullOrEmpty(SourceCode))
            return null;

        var sb      = new StringBuilder();
        var indexes = new[] {'-', 'x', 'y'};
        var i       = 0;
        var nrs     = Matrices.Select(p => p.SelectedNr).ToArray();
        foreach (var c in SourceCode)
        {
            if (indexes.Contains(c) && nrs.Length > i)
            {
                var val = !string.IsNullOrEmpty(nrs[i]) ? nrs[i] : c.ToString();
                sb.Append(val);
                i++;
            }
            else
            {
                sb.Append(c);
            }
        }

        sb.Append(Requirements.Any(p => p.Checked) ? "A" : string.Empty);

        return sb.ToString();
    }

    /// <summary>
    /// Turns a source code into an anchored regex. '-', 'x' and 'y' each become a group matching
    /// themselves or one, two or three digits, and an optional trailing 'A' is allowed. Example:
    /// '23.1-x' gives ^23\.1(\-|[0-9]{1})(x|[0-9]{2})A?$.
    /// </summary>
    public static string GetPattern(string code)
    {
        if (string.IsNullOrEmpty(code))
            return null;

        var sb = new StringBuilder(code);
        sb.Replace(".", @"\.");
        sb.Replace("-", @"(\-|[0-9]{1})");
        sb.Replace("x", @"(x|[0-9]{2})");
        sb.Replace("y", @"(y|[0-9]{3})");
        return $"^{sb}A?$";
    }

    /// <summary>
    /// Returns every group value of the match, whole match first, or an empty array when either
    /// code is empty.
    /// </summary>
    private static string[] ExtractNumbers(string formattedCode, string sourceCode)
    {
        var list       = new List<string>();
        var pattern    = GetPattern(sourceCode);
        if (!string.IsNullOrEmpty(formattedCode) && !string.IsNullOrEmpty(pattern))
        {
            var groups = Regex.Match(formattedCode, pattern).Groups;
            list.AddRange(groups.Cast<Group>().Select(group => group.Value));
        }

        return list.ToArray();
    }

    /// <summary>
    /// Compares keywords ignoring case, surrounding spaces and colons, and en dash versus hyphen;
    /// null counts as empty, so two nulls are equal.
    /// </summary>
    private static bool StringsEqual(string keyword1, string keyword2)
    {
        keyword1 = keyword1?.Trim(' ', ':').Replace('–', '-') ?? string.Empty;
        keyword2 = keyword2?.Trim(' ', ':').Replace('–', '-') ?? string.Empty;
        return string.Equals(keyword1, keyword2, StringComparison.OrdinalIgnoreCase);
    }

    [GeneratedRegex("Andre krav:?", RegexOptions.IgnoreCase)]
    private static partial Regex OtherDemandsRegex();
}
