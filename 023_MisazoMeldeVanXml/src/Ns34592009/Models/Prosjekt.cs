/*
 * Mapping target for a project: ID, Navn, Beskrivelse and Valuta, plus nested lists hidden from
 * designers.
 */
using System.ComponentModel;
using Misazo.MeldeVan.XmlSchemas.Ns34592009;

namespace Misazo.MeldeVan.Xml.Ns34592009.Models;

public class Prosjekt
{
    #region Properties

    public string ID { get; set; }

    public string Navn { get; set; }

    public string Beskrivelse { get; set; }

    public string Valuta { get; set; }

    [Browsable(false)]
    public List<nstProsjektdeltaker> Prosjektdeltakere { get; set; }

    [Browsable(false)]
    public List<nstAnbyder> Anbydere { get; set; }

    [Browsable(false)]
    public nstPostnrplan Postnrplan { get; set; }

    [Browsable(false)]
    public List<nstEgenskap> Egenskaper { get; set; }

    /// <summary>
    /// Item is typed object because its content can take several types; ImportOffers
    /// pattern-matches it to find the post list.
    /// </summary>
    [Browsable(false)]
    public object Item { get; set; }

    #endregion
}
