using System.Linq;
using Microsoft.CodeAnalysis;

namespace Misazo.MeldeVan.Generator;

internal static class SyntaxNodeExtensions
{
    /// <summary>
    /// The nearest enclosing node of type <typeparamref name="T"/>, or null when there is none.
    /// </summary>
    public static T GetParent<T>(this SyntaxNode node) where T : SyntaxNode =>
        node.Ancestors().OfType<T>().FirstOrDefault();
}
