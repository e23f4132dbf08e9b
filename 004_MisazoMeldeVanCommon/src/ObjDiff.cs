/*
 * Deep-compares two objects with one shared, lazily built comparer and reports whether they
 * differ, skipping properties marked with CompareIgnoreAttribute.
 */
using System;
using KellermanSoftware.CompareNetObjects;

namespace Misazo.MeldeVan.Common;

[AttributeUsage(AttributeTargets.Property)]
public sealed class CompareIgnoreAttribute : Attribute
{
}

public abstract class ObjDiff
{
    private static readonly Lazy<CompareLogic> Comparer = new(() =>
    {
        // A MaxDifferences of 1 stops at the first difference. Dates within 100 ms, null and empty
        // strings, reordered collections and strings that differ only in padding all count as
        // equal.
        var comparer = new CompareLogic(new ComparisonConfig
        {
            Caching = true,
            AutoClearCache = false,
            CompareChildren = true,
            CompareProperties = true,
            MaxMillisecondsDateDifference = 100,
            IgnoreDateTimeOffsetTimezones = true,
            MaxDifferences = 1,
            DoublePrecision = 1e-06,
            DecimalPrecision = 0.000001m,
            IgnoreCollectionOrder = true,
            TreatStringEmptyAndNullTheSame = true,
            IgnoreStringLeadingTrailingWhitespace = true,
            SkipInvalidIndexers = true
        });

        comparer.Config.AttributesToIgnore.Add(typeof(CompareIgnoreAttribute));

        return comparer;
    });

    protected bool DetectChanges(object obj1, object obj2)
    {
        return !Comparer.Value.Compare(obj1, obj2).AreEqual;
    }
}
