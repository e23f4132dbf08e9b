/*
 * Builds a dictionary by computing each key synchronously and awaiting each value in turn, one
 * input at a time rather than concurrently.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Infrastructure.Extensions;

public static class TaskResultExtensions
{
    public static async Task<Dictionary<TKey, TValue>> ToDictionaryAsync<TInput, TKey, TValue>
    (
        this IEnumerable<TInput> enumerable,
        Func<TInput, TKey> syncKeySelector,
        Func<TInput, Task<TValue>> asyncValueSelector
    )
    {
        var dictionary = new Dictionary<TKey, TValue>();

        foreach (var input in enumerable)
        {
            var key = syncKeySelector(input);
            var value = await asyncValueSelector(input).ConfigureAwait(false);

            // Add throws on a duplicate key, and by then that value's task has already run.
            dictionary.Add(key, value);
        }

        return dictionary;
    }
}
