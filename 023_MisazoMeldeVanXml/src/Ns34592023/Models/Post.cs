using System.Collections.Generic;
using Misazo.MeldeVan.XmlSchemas.Ns34592023;

namespace Misazo.MeldeVan.Xml.Ns34592023.Models;
/// <summary>
/// Flattened item shape that Mapster fills from each document kind's item type, so one filter and
/// projection serve all of them.
/// </summary>
public class Post
{
    public string ID { get; set; }
    public string Postnr { get; set; }
    public List<nstPostnrdel> Postnrdeler { get; set; }
    public List<nstEgenskap> Egenskaper { get; set; }
    public Kode Kode { get; set; }
    public nstTilleggskode Tilleggskode { get; set; }
    public nstTekst Overskrift { get; set; }
    public nstTekst Tekst { get; set; }
    public nstTekst Kommentar { get; set; }
    public nstTekst InternKommentar { get; set; }
    /// <summary>
    /// May be null when an item carries no price data; readers must guard it.
    /// </summary>
    public PrisInfo Prisinfo { get; set; }
    public bool Utgatt { get; set; }
    public List<nstModellElementerTypeModell> ModellElementer { get; set; }
    /// <summary>
    /// The budget post and its first invoice line behind an exported post; the import leaves them empty.
    /// </summary>
    public Domain.Entities.Budget Budget { get; set; }
    public Domain.Entities.OutgoingInvoiceItem OutgoingInvoiceItem { get; set; }
}
