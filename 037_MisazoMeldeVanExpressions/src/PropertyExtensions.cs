/*
 * Turns a lambda that selects a member into the member's name, its dotted path, or its
 * PropertyInfo. Each method first unwraps a conversion around the member access.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace Misazo.MeldeVan.Expressions
{
    public static class PropertyExtensions
    {
        public static string PropertyName<TSource, TProperty>(
            this Expression<Func<TSource, TProperty>> propertyExpression)
            where TSource : class
        {
            // A value-type member selected as object arrives wrapped in a conversion node, so its
            // Operand is taken; any other body shape throws InvalidCastException.
            var memberExpression = propertyExpression.Body as MemberExpression
                ?? (MemberExpression)((UnaryExpression)propertyExpression.Body).Operand;

            return memberExpression.Member.Name;
        }

        public static string PropertyPath<TSource, TProperty>(
            this Expression<Func<TSource, TProperty>> propertyExpression)
            where TSource : class
        {
            var memberExpression = propertyExpression.Body as MemberExpression
                ?? (MemberExpression)((UnaryExpression)propertyExpression.Body).Operand;

            var result = new List<string>();

            // Walks from the outermost member inward: x => x.A.B.C collects C, B, A, and is
            // reversed to "A.B.C". The walk stops at the parameter or at any non-member node.
            while (memberExpression != null)
            {
                result.Add(memberExpression.Member.Name);
                memberExpression = memberExpression.Expression as MemberExpression;
            }

            result.Reverse();
            return string.Join(".", result);
        }

        public static PropertyInfo GetPropertyInfo<TSource, TProperty>(
            Expression<Func<TSource, TProperty>> propertyExpression)
            where TSource : class
        {
            LambdaExpression lambda = propertyExpression;
            var memberExpression = lambda.Body.NodeType == ExpressionType.MemberAccess
                ? (MemberExpression)lambda.Body
                : (MemberExpression)((UnaryExpression)lambda.Body).Operand;
            // Throws InvalidCastException when the member is a field.
            return (PropertyInfo)memberExpression.Member;
        }
    }
}
