using System;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace Misazo.MeldeVan.Expressions
{
    class CompiledExpressions<TIn, TOut>
    {
        /// <summary>
        /// Keys use reference equality, so two structurally identical expressions are cached
        /// separately; an entry lives only as long as its expression.
        /// </summary>
        static readonly ConditionalWeakTable<Expression<Func<TIn, TOut>>, Func<TIn, TOut>> Cache = new ConditionalWeakTable<Expression<Func<TIn, TOut>>, Func<TIn, TOut>>();

        internal static Func<TIn, TOut> AsFunc(Expression<Func<TIn, TOut>> expr)
        {
            // Under concurrency, compilation may run more than once for one key, but only one
            // delegate is stored.
            return Cache.GetValue(expr, k => k.Compile());
        }
    }
}
