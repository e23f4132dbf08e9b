/*
 * Declares a code made of an ID, type and revision as strings.
 */
namespace Misazo.MeldeVan.Xml.Models;

public interface IKode
{
    public string ID { get; set; }

    public string Type { get; set; }

    public string Revisjon { get; set; }
}
