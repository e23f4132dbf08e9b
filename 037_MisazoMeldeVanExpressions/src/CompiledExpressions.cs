using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;

namespace Misazo.MeldeVan.Expressions
{
    class CompiledExpressions<TIn, TOut>
    {
        /// <summary>
        /// Keys use reference equality, so two structurally identical expressions are cached
        /// separately; entries are never removed.
        /// </summary>
        static readonly ConcurrentDictionary<Expression<Func<TIn, TOut>>, Func<TIn, TOut>> Cache = new ConcurrentDictionary<Expression<Func<TIn, TOut>>, Func<TIn, TOut>>();

        internal static Func<TIn, TOut> AsFunc(Expression<Func<TIn, TOut>> expr)
        {
            // Under concurrency, compilation may run more than once for one key, but only one
            // delegate is stored.
            return Cache.GetOrAdd(expr, k => k.Compile());
        }
    }
}
