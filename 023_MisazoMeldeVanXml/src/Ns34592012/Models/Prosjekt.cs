/*
 * Project model derived from the schema's nstProsjekt, holding name, currency, post number plan
 * and the participant, bidder and property lists. Poster is typed as object, so a post container
 * of any shape can be held without a fixed type.
 */
using nstAnbyderListe = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstAnbyderListe;
using nstEgenskapListe = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstEgenskapListe;
using nstPostnrplan = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstPostnrplan;
using nstProsjekt = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstProsjekt;
using nstProsjektdeltakerListe = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstProsjektdeltakerListe;

namespace Misazo.MeldeVan.Xml.Ns34592012.Models;

public class Prosjekt : nstProsjekt
{
    public string Navn { get; set; } = null!;
    public string Valuta { get; set; } = null!;
    public nstPostnrplan? Postnrplan { get; set; }
    public object Poster { get; set; } = null!;
    public nstProsjektdeltakerListe? Prosjektdeltakere { get; set; }
    public nstAnbyderListe? Anbydere { get; set; }
    public nstEgenskapListe? Egenskaper { get; set; }
}
