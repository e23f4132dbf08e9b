/*
 * Orders budget items by chapter path, then first sequence number, then second sequence number,
 * then post number, and returns at the first level that differs. Chapter paths are parsed as SQL
 * Server hierarchy ids, so /2/ sorts before /10/. A sequence number counts as numeric when a
 * schema for the item's addition marks it so. Numeric values sort before non-numeric ones and are
 * compared through SequenceNrComparer.CompareNumerics. These lookups are cached per addition
 * inside the instance, so it keeps the schema answers from when each addition was first seen.
 */
using Microsoft.SqlServer.Types;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Comparers;

public class BudgetComparer(List<PostNrSchema> schemas)
    : IComparer<IBudgetComparable>
{
    /// <summary>
    /// Caches keyed by addition id, with Guid.Empty standing for a null id; an entry is added once
    /// and never refreshed.
    /// </summary>
    private readonly Dictionary<Guid, bool> _isNumericSeqNr1 = [];
    private readonly Dictionary<Guid, bool> _isNumericSeqNr2 = [];

    public int Compare(IBudgetComparable? budget1, IBudgetComparable? budget2)
        {
            // A null on either side counts as equal to anything.
            if(budget1 == null || budget2 == null) return 0;

            if(budget1.ChapterPath != budget2.ChapterPath)
            {
                SqlHierarchyId node1 = SqlHierarchyId.Parse(budget1.ChapterPath ?? "/");
                SqlHierarchyId node2 = SqlHierarchyId.Parse(budget2.ChapterPath ?? "/");

                var comparisonResult = node1.CompareTo(node2);

                // Parsed nodes can match while the strings differ, such as null (read as "/")
                // against "/"; an ordinal compare then decides, unless budget1's path is null.
                if(comparisonResult == 0 && budget1.ChapterPath != null)
                {
                    return string.Compare(budget1.ChapterPath, budget2.ChapterPath,
                        StringComparison.Ordinal);
                }

                return comparisonResult;
            }

            if(budget1.SequenceNr1 != budget2.SequenceNr1)
            {
                var isNumericSeqNr1 = IsNumericSeqNr1(budget1);
                var b2IsNumericSeqNr1 = IsNumericSeqNr1(budget2);

                // Only budget1 numeric gives -1, only budget2 numeric gives 1, and neither numeric
                // falls back to ordinal order.
                return isNumericSeqNr1 switch
                {
                    true when b2IsNumericSeqNr1 => SequenceNrComparer.CompareNumerics(
                        budget1.SequenceNr1,
                        budget2.SequenceNr1),
                    true => -1,
                    _ => b2IsNumericSeqNr1
                        ? 1
                        : string.Compare(budget1.SequenceNr1,
                            budget2.SequenceNr1, StringComparison.Ordinal)
                };
            }

            if(budget1.SequenceNr2 != budget2.SequenceNr2)
            {
                var isNumericSeqNr2 = IsNumericSeqNr2(budget1);
                var b2IsNumericSeqNr2 = IsNumericSeqNr2(budget2);

                return isNumericSeqNr2 switch
                {
                    true when b2IsNumericSeqNr2 => SequenceNrComparer.CompareNumerics(
                        budget1.SequenceNr2,
                        budget2.SequenceNr2),
                    true => -1,
                    _ => b2IsNumericSeqNr2
                        ? 1
                        : string.Compare(budget1.SequenceNr2,
                            budget2.SequenceNr2, StringComparison.Ordinal)
                };
            }

            return PostnrComparer.Compare(budget1.PostNr, budget2.PostNr);
        }

        private bool IsNumericSeqNr1(IBudgetComparable b)
        {
            var key = b.AdditionId ?? Guid.Empty;
            _isNumericSeqNr1.TryAdd(key,
                schemas.Any(p =>
                    p.AdditionId == b.AdditionId &&
                    p.SequenceNr1.IsNumeric));
            return _isNumericSeqNr1[key];
        }

        private bool IsNumericSeqNr2(IBudgetComparable b)
        {
            var key = b.AdditionId ?? Guid.Empty;
            _isNumericSeqNr2.TryAdd(key,
                schemas.Any(p =>
                    p.AdditionId == b.AdditionId &&
                    p.SequenceNr2.IsNumeric));
            return _isNumericSeqNr2[key];
        }
}
