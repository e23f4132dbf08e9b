/*
 * Code reference attached to a post, filled from schema data and exposed through IKode. It carries
 * an ID, type, revision, texts and an untyped Item.
 */
using Misazo.MeldeVan.Xml.Models;
using nstKodetekst = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstKodetekst;
using nstTekst = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstTekst;

namespace Misazo.MeldeVan.Xml.Ns34592012.Models;

public class Kode : IKode
{
    public string ID { get; set; } = null!;
    public string Type { get; set; } = null!;
    public string Revisjon { get; set; } = null!;
    public nstTekst? Tekst { get; set; }
    public nstKodetekst Kodetekst { get; set; } = null!;
    public nstTekst? Overskrift { get; set; }
    public object? Item { get; set; }
}
