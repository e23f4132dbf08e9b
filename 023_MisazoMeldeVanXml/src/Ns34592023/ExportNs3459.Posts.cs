using System.Text;
using System.Xml.Serialization;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.XmlSchemas.Ns34592023;
using Prosjekt = Misazo.MeldeVan.Xml.Ns34592023.Models.Prosjekt;

namespace Misazo.MeldeVan.Xml.Ns34592023;

/// <summary>
/// The posts, release numbers and price type of the NS 3459:2023 export.
/// </summary>
public partial class ExportNs3459
{
    /// <summary>
    /// Reads the release from an XML project id of the form "{project number}/KN{release}".
    /// </summary>
    private static bool TryGetKn(string xmlProjectId, out int kn)
    {
        kn = 0;
        var index = xmlProjectId.LastIndexOf("/KN", StringComparison.Ordinal);
        return index >= 0 && int.TryParse(xmlProjectId[(index + 3)..], out kn);
    }

    /// <summary>
    /// The posts of one XML project as project data posts, with the codes of their chapters as post number parts,
    /// and unit, quantity and prices where a post can be priced.
    /// </summary>
    private static Task<List<nstPostNSProsjektdata>> GetPostNrGruppe(List<Models.Post> posts, string xmlProjectId, PostnrChapterTree chapters, PostNrSchema schema)
    {
        return Task.FromResult(posts.Select(p => new nstPostNSProsjektdata
        {
            ID = p.Budget.PostId,
            Postnr = p.Budget.PostNr,
            Postnrdeler = chapters.GetChapterPath(p.Budget.PostnrChapterId).Select(c => new nstPostnrdel
            {
                Kode = c.Code,
                Type = ToNs3459V2023(c.PostnrType != PostnrType.Ingen ? c.PostnrType : schema.GetChapterLevel(c.Level).PostnrType)
            }).ToList(),
            Prisinfo = p.Budget.CanBePriced
                ? new nstPrisinfoProsjektdata
                {
                    Enhet = p.Budget.UnitName,
                    Mengde = RoundQuantity(p.Budget.Quantity),
                    Enhetspris = Math.Round(p.Budget.UnitPrice, 2),
                    Sum = Math.Round(p.Budget.PostPrice, 2)
                }
                : null
        }).ToList());
    }

    /// <summary>
    /// The price type's date: the given date moved on by the price level index in months, as a date code.
    /// </summary>
    private static string GetPricetypeDate(int priceLevelIndex, ref DateTime date)
    {
        date = date.AddMonths(priceLevelIndex);
        return date.ToString("yyyy-MM-dd");
    }
}

internal static class Ns3459Extensions
{
    /// <summary>
    /// Writes the document as NS 3459:2023 project data: the header, dated and carrying the program version,
    /// and the project with its post number plan and posts.
    /// </summary>
    public static async Task GenerateXmlAsync(this Ns3459 ns, Stream stream)
    {
        var prosjekt = (Prosjekt)ns.Prosjekt;
        ns.Generelt.Dato = ns.Dato;
        ns.Generelt.ProgramVersjon = ns.Versjonsnr;
        ns.Versjon = nseVersjon.Item2023;
        ns.Item = new nstProsjektdata
        {
            Generelt = ns.Generelt,
            Item = new nstProsjektNSProsjektdata
            {
                ID = prosjekt.ID,
                Navn = prosjekt.Navn,
                Valuta = prosjekt.Valuta,
                Postnrplan = prosjekt.Postnrplan,
                Poster = prosjekt.Postnrplan.Postnr
            }
        };

        await using var writer = new StreamWriter(stream, Encoding.UTF8, leaveOpen: true);
        new XmlSerializer(typeof(Ns3459)).Serialize(writer, ns);
        await writer.FlushAsync().ConfigureAwait(false);
    }
}
