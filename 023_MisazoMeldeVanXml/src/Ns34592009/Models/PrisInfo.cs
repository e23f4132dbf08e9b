/*
 * Derives from nstPrisinfo and adds properties that XmlSerializer skips because of XmlIgnore, and
 * that designers hide because of Browsable(false). ImportOffers reads Enhet, Mengde and Enhetspris
 * from here after Mapster mapping.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Misazo.MeldeVan.XmlSchemas.Ns34592009;

namespace Misazo.MeldeVan.Xml.Ns34592009.Models;

public class PrisInfo : nstPrisinfo
{
    #region Properties

    [XmlIgnore]
    [Browsable(false)]
    public string Enhet { get; set; }

    /// <summary>
    /// Mengde, Enhetspris and Sum are non-nullable, so an unset value reads as 0; the Specified
    /// flags below are separate plain booleans.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public decimal Mengde { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public decimal Enhetspris { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public decimal Sum { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public List<nstDelmengde> Delmengder { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public List<nstAvgift> Avgifter { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public List<nstAnbyderpris> Anbyderpriser { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public bool MengdeSpecified { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public bool EnhetsprisSpecified { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public bool SumSpecified { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public decimal UtfortMengde { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public decimal UtfortSum { get; set; }

    [XmlIgnore]
    [Browsable(false)]
    public List<nstAvgift> UtfortAvgifter { get; set; }

    #endregion
}
