/*
 * Local model for one schema post, filled by Mapster in GetPostsAsync, where only ID and Prisinfo
 * are read and an empty ID drops the post. Kode and Prisinfo use local model types, so nested
 * values map onto those classes.
 */
using System.Collections.Generic;
using nstEgenskap = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstEgenskap;
using nstTekst = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstTekst;
using nstTilleggskode = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstTilleggskode;

namespace Misazo.MeldeVan.Xml.Ns34592012.Models;

public class Post
{
    public string ID { get; set; } = null!;
    public string Postnr { get; set; } = null!;
    public List<XmlSchemas.Ns34592012.nstPostnrdel> Postnrdeler { get; set; } = null!;
    public List<nstEgenskap> Egenskaper { get; set; } = null!;
    public Kode? Kode { get; set; }
    public nstTilleggskode? Tilleggskode { get; set; }
    public nstTekst? Overskrift { get; set; }
    public nstTekst? Tekst { get; set; }
    public nstTekst? Kommentar { get; set; }
    public nstTekst? InternKommentar { get; set; }
    public PrisInfo? Prisinfo { get; set; }
}
