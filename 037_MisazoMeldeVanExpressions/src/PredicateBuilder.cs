using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Misazo.MeldeVan.Expressions
{
    /// <summary>
    /// Combines a set of Linq expressions using the And or Or operations.
    /// </summary>
    public static class PredicateBuilder
    {
        /// <summary>
        /// Creates a predicate that evaluates to true.
        /// </summary>
        public static Expression<System.Func<T, bool>> True<T>() { return param => true; }

        /// <summary>
        /// Creates a predicate that evaluates to false.
        /// </summary>
        public static Expression<System.Func<T, bool>> False<T>() { return param => false; }

        /// <summary>
        /// Creates a predicate expression that represents a single true lambda. It is simply a convenience function to prevent the
        /// client from having to directly use the Expression API.
        /// </summary>
        public static Expression<System.Func<T, bool>> New<T>() => True<T>();

        /// <summary>
        /// Creates a predicate expression from the specified lambda expression. It is simply a convenience function to prevent the
        /// client from having to directly use the Expression API.
        /// </summary>
        /// <param name="predicate">The predicate that represents the new expression.</param>
        /// <returns>The new expression</returns>
        public static Expression<System.Func<T, bool>> New<T>(Expression<System.Func<T, bool>> predicate)
        {
            return predicate;
        }

        /// <summary>
        /// Combines the first predicate with the second using the logical "and".
        /// </summary>
        public static Expression<System.Func<T, bool>> And<T>(this Expression<System.Func<T, bool>> first, Expression<System.Func<T, bool>> second)
        {
            // AndAlso short-circuits, so the second condition is skipped when the first is false.
            return first.Compose(second, Expression.AndAlso);
        }

        /// <summary>
        /// Combines the first predicate with the second using the logical "or".
        /// </summary>
        public static Expression<System.Func<T, bool>> Or<T>(this Expression<System.Func<T, bool>> first, Expression<System.Func<T, bool>> second)
        {
            // OrElse short-circuits, so the second condition is skipped when the first is true.
            return first.Compose(second, Expression.OrElse);
        }

        /// <summary>
        /// Negates the predicate.
        /// </summary>
        public static Expression<System.Func<T, bool>> Not<T>(this Expression<System.Func<T, bool>> expression)
        {
            // Negates the body in place and reuses the original parameters, so no rebinding is
            // needed.
            var negated = Expression.Not(expression.Body);
            return Expression.Lambda<System.Func<T, bool>>(negated, expression.Parameters);
        }

        /// <summary>
        /// Composes the specified second Linq expression upon the currently executing expression.
        /// (Eg. To compose (x => x.Foo).And(x => x.Bar) would result in (x => x.Foo && x.Bar) where Foo and Bar are
        /// each Linq expressions.)
        /// </summary>
        public static Expression<T> Compose<T>(this Expression<T> upper, Expression<T> lower, System.Func<Expression, Expression, Expression> merge)
        {
            // The second lambda has its own parameter objects; its body must be rewritten to use
            // the first lambda's parameters, or the combined lambda would reference an unbound
            // parameter and fail when compiled or translated.
            var secondBody = ParameterReplacingExpressionVisitor.Replace(GetReplacements(upper, lower), lower.Body);

            // The result keeps the first lambda's parameters, so both bodies now share one
            // parameter list.
            return Expression.Lambda<T>(merge(upper.Body, secondBody), upper.Parameters);
        }

        static Dictionary<ParameterExpression, ParameterExpression> GetReplacements<T>(Expression<T> upper, Expression<T> lower)
        {
            // Pairs parameters by position and maps the lower lambda's parameter to the upper one;
            // both lambdas have the same delegate type, so the counts match.
            return upper.Parameters.Select((f, i) => new { f, s = lower.Parameters[i] })
                .ToDictionary(p => p.s, p => p.f);
        }

        /// <summary>
        /// Swaps each mapped parameter for its counterpart and leaves every other node untouched.
        /// </summary>
        class ParameterReplacingExpressionVisitor : ExpressionVisitor
        {
            readonly Dictionary<ParameterExpression, ParameterExpression> _replacements;

            ParameterReplacingExpressionVisitor(Dictionary<ParameterExpression, ParameterExpression> replacements)
            {
                // A null map becomes empty, so the visitor then returns the tree unchanged.
                _replacements = replacements ?? new Dictionary<ParameterExpression, ParameterExpression>();
            }

            public static Expression Replace(Dictionary<ParameterExpression, ParameterExpression> replacements, Expression tree)
            {
                return new ParameterReplacingExpressionVisitor(replacements).Visit(tree);
            }

            protected override Expression VisitParameter(ParameterExpression parameter)
            {
                // Lookup is by reference identity, so two parameters with the same name are still
                // distinct.
                if (_replacements.TryGetValue(parameter, out ParameterExpression replacement))
                {
                    parameter = replacement;
                }

                return base.VisitParameter(parameter);
            }
        }
    }
}
