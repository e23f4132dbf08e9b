using System.Text;

namespace Misazo.MeldeVan.Xml;

/// <summary>
/// Shared settings of the text output of the exports.
/// </summary>
internal static class StaticObjects
{
    /// <summary>
    /// The encoding text files are read and written in.
    /// </summary>
    public static Encoding Encoding { get; } = Encoding.UTF8;
}
