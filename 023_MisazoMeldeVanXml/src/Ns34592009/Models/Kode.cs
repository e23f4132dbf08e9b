/*
 * Code element implementing IKode. The Browsable(false) attribute hides Overskrift and Tekst from
 * designer property grids.
 */
using System.ComponentModel;
using Misazo.MeldeVan.XmlSchemas.Ns34592009;

namespace Misazo.MeldeVan.Xml.Ns34592009.Models;

public class Kode : Xml.Models.IKode
{
    #region Properties

    public string ID { get; set; }

    public string Type { get; set; }

    public string Revisjon { get; set; }

    [Browsable(false)]
    public nstTekst Overskrift { get; set; }

    [Browsable(false)]
    public nstTekst Tekst { get; set; }

    #endregion
}
