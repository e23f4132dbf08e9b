/*
 * Plain data behind DescriptionTemplate, and the shape Create reads from JSON. It holds the chosen
 * work code, its matrix options with catalogue values, keywords, requirement checkboxes and a
 * validation error message; Text carries RTF or plain content.
 */
namespace Misazo.MeldeVan.Xml.Description.Models;

public class DescriptionTemplateModel
{
    public string                   Error              { get; set; }
    public string                   Standard           { get; set; }
    public string                   SourceCode         { get; set; }
    public string                   Title              { get; set; }
    public string                   QuantityRule       { get; set; }
    public string                   UnitName           { get; set; }
    public Text                     UnderText          { get; set; }
    public string                   UnderTextHtml      { get; set; }
    public List<MatrixOption>       Matrices           { get; set; } = [];
    public List<WorkCodeText.KeywordOption> Keywords { get; set; } = [];
    public List<Requirement>        Requirements       { get; set; } = [];
}

public class MatrixOption
{
    public string                  Placeholder        { get; set; }
    public string                  Keyword            { get; set; }
    /// <summary>
    /// The catalogue number chosen. The numbers 9, 99 and 999 mean the user's own text in
    /// CustomValue is saved instead of SelectedValue.
    /// </summary>
    public string                  SelectedNr         { get; set; }
    public string                  SelectedValue      { get; set; }
    public string                  CustomValue        { get; set; }
    public List<MatrixValue>       Values             { get; set; } = [];
    public List<PostSpecification> PostSpecifications { get; set; }
}

public class MatrixValue
{
    public string Nr    { get; set; }
    public string Value { get; set; }
}

public class Requirement
{
    public   Domain.Enums.Requirement Key     { get; set; }
    public   string                   Rtf     { get; set; }
    public   string                   Name    { get; set; }
    /// <summary>
    /// Only checked entries are saved, and any checked entry makes GetFormattedCode append 'A'.
    /// </summary>
    public   bool                     Checked { get; set; }
    public   string                   Html    { get; set; }
}

public class Text
{
    public string Rtf   { get; set; }
    public string Plain { get; set; }
}
