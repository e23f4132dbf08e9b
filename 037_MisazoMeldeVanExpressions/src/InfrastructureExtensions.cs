using System;
using System.Linq.Expressions;

namespace Misazo.MeldeVan.Expressions
{
    public static class InfrastructureExtensions
    {
        /// <summary>
        /// Compiles the expression once per distinct expression instance and reuses the delegate,
        /// so repeated calls with the same instance skip compilation.
        /// </summary>
        public static Func<TIn, TOut> AsFunc<TIn, TOut>(this Expression<Func<TIn, TOut>> expr)
        {
            return CompiledExpressions<TIn, TOut>.AsFunc(expr);
        }

        /// <summary>
        /// Evaluates if entity <typeparamref name="T"/> meets the criteria specified in the expression
        /// <paramref name="expr"/>.
        /// </summary>
        /// <typeparam name="T">The type whose criteria to evaluate.</typeparam>
        /// <param name="entity">The instance whose criteria to test.</param>
        /// <param name="expr">The expression specifying the criteria.</param>
        /// <returns><c>true</c> if the criteria are met, <c>false</c> otherwise.</returns>
        public static bool Is<T>(this T entity, Expression<Func<T, bool>> expr)
        {
            // Uses the cached delegate, so an expression held in a field and tested against many
            // entities is compiled only once.
            return expr.AsFunc().Invoke(entity);
        }
    }
}
