/*
 * Pairs a deserialized Ns3459 value with its errors; Errors defaults to an empty list.
 */
namespace Misazo.MeldeVan.Xml.Models;

public class XmlDeserializeResult<T>
{
    #region Properties

    public T Ns3459 { get; init; }

    public List<string> Errors { get; init; } = new();

    #endregion
}
