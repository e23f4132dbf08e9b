/*
 * The saved form of a description. PopulateBudget serializes it to JSON on a budget description,
 * and the DescriptionTemplate constructor reads it back to restore the title, matrix texts with
 * post specifications, keywords and checked requirements.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Xml.Description;

public class WorkCodeText
{
    public string       Title        { get; set; }

    /// <summary>
    /// Follows the ShouldSerialize naming convention, so a serializer that honours it leaves out
    /// null or empty lists.
    /// </summary>
    public bool ShouldSerializeMatrices() => Matrices is { Count: > 0 };
    public List<MatrixOption> Matrices { get; set; } = [];

    public bool ShouldSerializeKeywords() => Keywords is { Count: > 0 };
    public List<KeywordOption> Keywords { get; set; } = [];

    public bool ShouldSerializeRequirements() => Requirements is { Count: > 0 };
    public List<Requirement> Requirements { get; set; } = [];

    public class MatrixOption
    {
        public string                     Keyword            { get; set; }
        public string                     Text               { get; set; }

        public bool ShouldSerializePostSpecifications() => PostSpecifications is { Count: > 0 };
        public List<PostSpecification>    PostSpecifications { get; set; } = [];
    }

    public class KeywordOption
    {
        public string Keyword { get; set; }
        public string Text    { get; set; }
    }

    public class Requirement
    {
        public Domain.Enums.Requirement Key { get; set; }
        public string                   Rtf { get; set; }
    }
}
