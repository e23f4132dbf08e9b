/*
 * Filters or extends predicates over T using a locator that selects a member and a predicate
 * written against that member's type. Combine rewrites the two into one predicate over T by
 * putting the member access where the predicate's parameter was. The result is then passed to
 * Queryable.Where, to Enumerable.Where as a compiled delegate, or to the PredicateBuilder And/Or.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;

namespace Misazo.MeldeVan.Expressions
{
    public static class QueryableExtensions
    {
        public static IQueryable<T> Where<T, TParam>(this IQueryable<T> source, Expression<Func<T, TParam>> locator, Expression<Func<TParam, bool>> predicate)
        {
            var newPredicate = ParameterReplacingExpressionVisitor.Combine(locator, predicate);
            // This call binds to Queryable.Where, because it has a single expression argument, so
            // it does not recurse into this overload.
            return source.Where(newPredicate);
        }

        public static IEnumerable<T> Where<T, TParam>(this IEnumerable<T> source, Expression<Func<T, TParam>> locator, Expression<Func<TParam, bool>> predicate)
        {
            var newPredicate = ParameterReplacingExpressionVisitor.Combine(locator, predicate);
            // The combined expression is compiled, via the cached AsFunc, for in-memory filtering.
            return source.Where(newPredicate.AsFunc());
        }

        public static Expression<Func<T, bool>> And<T, TParam>(this Expression<Func<T, bool>> source, Expression<Func<T, TParam>> locator, Expression<Func<TParam, bool>> predicate)
        {
            var newPredicate = ParameterReplacingExpressionVisitor.Combine(locator, predicate);
            return source.And(newPredicate);
        }

        public static Expression<Func<T, bool>> Or<T, TParam>(this Expression<Func<T, bool>> source, Expression<Func<T, TParam>> locator, Expression<Func<TParam, bool>> predicate)
        {
            var newPredicate = ParameterReplacingExpressionVisitor.Combine(locator, predicate);
            return source.Or(newPredicate);
        }

        class ParameterReplacingExpressionVisitor : ExpressionVisitor
        {
            readonly ParameterExpression _paramExpr;
            readonly MemberExpression _memberExpr;

            ParameterReplacingExpressionVisitor(ParameterExpression paramExpr, MemberExpression memberExpr)
            {
                _paramExpr = paramExpr;
                _memberExpr = memberExpr;
            }

            public override Expression Visit(Expression p)
            {
                // Matching is by reference, so only the predicate's own parameter node is swapped
                // out. The substituted member expression is then visited too; it refers to the
                // locator's parameter, so it is not replaced again.
                return base.Visit(ReferenceEquals(p, _paramExpr) ? _memberExpr : p);
            }

            public static Expression<Func<TIn, bool>> Combine<TIn, TMiddle>(
                Expression<Func<TIn, TMiddle>> locator,
                Expression<Func<TMiddle, bool>> predicate)
            {
                // The locator must be a bare member access such as x => x.Address; a conversion or
                // method call throws ArgumentException.
                if (locator.Body is not MemberExpression memberExpr)
                {
                    throw new ArgumentException(null, nameof(locator));
                }

                // The lambda takes the predicate's body but the locator's parameters. For example,
                // x => x.Address with a => a.City == "X" becomes x => x.Address.City == "X" after
                // the visit.
                var memberExprLambda = Expression.Lambda<Func<TIn, bool>>(predicate.Body, locator.Parameters);
                var result = new ParameterReplacingExpressionVisitor(predicate.Parameters[0], memberExpr).Visit(memberExprLambda);
                return (Expression<Func<TIn, bool>>)result;
            }
        }
    }
}
