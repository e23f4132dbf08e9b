/*
 * Mapping target for one post: ID, Postnr and its Postnrdeler, Egenskaper, Kode, Tilleggskode,
 * four nstTekst fields and Prisinfo. ImportOffers keeps only posts whose ID is not empty.
 */
using Misazo.MeldeVan.XmlSchemas.Ns34592009;

namespace Misazo.MeldeVan.Xml.Ns34592009.Models;

public class Post
{
    #region Properties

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

    public PrisInfo Prisinfo { get; set; }

    #endregion
}
