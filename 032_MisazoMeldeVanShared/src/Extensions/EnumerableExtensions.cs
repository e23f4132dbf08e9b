/*
 * Adds an indexed ForEach that enumerates the sequence once and passes each item with its
 * zero-based position.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Misazo.MeldeVan.Shared.Extensions;

public static class EnumerableExtensions
{
    public static void ForEach<T>(this IEnumerable<T> items, Action<T, int> action)
    {
        var counter = 0;
        foreach (var item in items)
        {
            action(item, counter++);
        }
    }
}
