/*
 * Extends the schema's nstPrisinfo with price fields, of which ImportOffers reads only Enhet,
 * Mengde and Enhetspris to build its plain posts.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.XmlSchemas.Ns34592023;

namespace Misazo.MeldeVan.Xml.Ns34592023.Models;
public class PrisInfo : nstPrisinfo
{
    /// <summary>
    /// Enhet is the only one of the three read fields that can be null, and ImportOffers copies it
    /// as is, so a plain post's unit may be null.
    /// </summary>
    public string Enhet { get; set; }
    public decimal Mengde { get; set; }
    public decimal Enhetspris { get; set; }
    public decimal Sum { get; set; }
    public List<nstDelmengde> Delmengder { get; set; }
    public List<nstAvgift> Avgifter { get; set; }
    public List<nstAnbyderpris> Anbyderpriser { get; set; }
    public bool Opsjon { get; set; }
    public decimal UtfortMengde { get; set; }
    public decimal UtfortSum { get; set; }
    public List<nstAvgift> UtfortAvgifter { get; set; }
}
