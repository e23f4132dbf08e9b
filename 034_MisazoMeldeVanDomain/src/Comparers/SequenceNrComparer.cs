/*
 * Orders items by first and then second sequence number, comparing leading digits as integers and
 * putting null items last.
 */
using System.Text.RegularExpressions;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Comparers;

public class SequenceNrComparer : IComparer<ISequenceNrComparable>
{
    private const string Pattern = @"^\d+";

    public int Compare(ISequenceNrComparable? b1, ISequenceNrComparable? b2)
    {
        if(b1 != null && b2 == null) return -1;
        if(b1 == null && b2 == null) return 0;
        if(b1 == null) return 1;

        if(b1.SequenceNr1 != b2?.SequenceNr1)
        {
            return CompareNumerics(b1.SequenceNr1, b2.SequenceNr1);
        }

        if(b1.SequenceNr2 != b2.SequenceNr2)
        {
            return CompareNumerics(b1.SequenceNr2, b2.SequenceNr2);
        }

        return 0;
    }

    /// <summary>
    /// When both strings start with digits and those digit runs differ, they decide numerically, so
    /// "9b" sorts before "10a"; otherwise, as with "2a" against "2b" or a missing number, the whole
    /// strings compare ordinally.
    /// </summary>
    public static int CompareNumerics(string? s1, string? s2)
    {
        var m1 = Regex.Match(s1 ?? string.Empty, Pattern);
        var m2 = Regex.Match(s2 ?? string.Empty, Pattern);

        return m1.Success && m2.Success && m1.Value != m2.Value
            ? int.Parse(m1.Value).CompareTo(int.Parse(m2.Value))
            : string.Compare(s1, s2, StringComparison.Ordinal);
    }
}
