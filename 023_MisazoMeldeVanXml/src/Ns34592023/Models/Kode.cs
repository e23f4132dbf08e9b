/*
 * Holds a post's code and builds a six-character revision key from its revision value and issue.
 */
using Misazo.MeldeVan.XmlSchemas.Ns34592023;

namespace Misazo.MeldeVan.Xml.Ns34592023.Models;
public class Kode
{
    public string ID { get; set; }
    public string Type { get; set; }
    public nstRevisjon Revisjon { get; set; }
    public nstTekst Tekst { get; set; }
    public nstKodetekst Kodetekst { get; set; }
    public nstTekst Overskrift { get; set; }
    public object Item { get; set; }

    /// <summary>
    /// The revision value is padded to four digits and the issue to two, so Value " 12 " and Utgave
    /// "3" give "0012" + "03" = "001203".
    /// </summary>
    public string GetRevisionNumber()
    {
        string revision = PadTrimmed(Revisjon?.Value, 4);
        string issue = PadTrimmed(Revisjon?.Utgave, 2);
        return revision + issue;
    }

    /// <summary>
    /// Null or non-numeric input becomes all zeros of the given length, while a number longer than
    /// the length is not cut, so 12345 with length 4 stays "12345".
    /// </summary>
    private string PadTrimmed(string value, int length)
    {
        value = value?.Trim();
        if (int.TryParse(value, out int number))
        {
            return number.ToString().PadLeft(length, '0');
        }

        return string.Empty.PadLeft(length, '0');
    }
}
