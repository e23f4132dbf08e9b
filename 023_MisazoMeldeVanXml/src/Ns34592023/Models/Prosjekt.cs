using System.Collections.Generic;
using Misazo.MeldeVan.XmlSchemas.Ns34592023;

namespace Misazo.MeldeVan.Xml.Ns34592023.Models;
public class Prosjekt : nstProsjekt
{
    public string Navn { get; set; }
    public string Valuta {  get; set; }
    public nstPostnrplan Postnrplan { get; set; }
    /// <summary>
    /// Typed as object because the item container differs per document kind.
    /// </summary>
    public object Poster { get; set; }
    public List<nstProsjektdeltaker> Prosjektdeltakere { get; set; }
    public List<nstAnbyder> Anbydere { get; set; }
    public List<nstEgenskap> Egenskaper { get; set; }
}
