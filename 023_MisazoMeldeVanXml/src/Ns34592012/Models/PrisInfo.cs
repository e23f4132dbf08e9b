/*
 * Price details of a post, derived from the schema's nstPrisinfo with amounts declared as
 * decimals. GetPostsAsync reads Enhet, Mengde and Enhetspris. Because Mengde and Enhetspris are
 * non-nullable decimals, they read as 0 unless set, just like the executed amounts.
 */
using System.Collections.Generic;
using nstAnbyderpris = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstAnbyderpris;
using nstAvgift = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstAvgift;
using nstDelmengde = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstDelmengde;
using nstPrisinfo = Misazo.MeldeVan.XmlSchemas.Ns34592012.nstPrisinfo;

namespace Misazo.MeldeVan.Xml.Ns34592012.Models;

public class PrisInfo : nstPrisinfo
{
    public string? Enhet { get; set; }
    public decimal Mengde { get; set; }
    public decimal Enhetspris { get; set; }
    public decimal Sum { get; set; }
    public List<nstDelmengde> Delmengder { get; set; } = null!;
    public List<nstAvgift> Avgifter { get; set; } = null!;
    public List<nstAnbyderpris> Anbyderpriser { get; set; } = null!;
    public bool Opsjon { get; set; }
    public decimal UtfortMengde { get; set; }
    public decimal UtfortSum { get; set; }
    public List<nstAvgift> UtfortAvgifter { get; set; } = null!;
}
