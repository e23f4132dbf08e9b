/*
 * Tests that PredicateBuilder's And, Or and Not filter an in-memory queryable correctly, and that
 * the Is extension keeps no reference to the expression it evaluates.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Expressions;
using Xunit;

namespace Misazo.MeldeVan.Tests;

public class ExpressionsTests
{
    private record Item(int Number, string Name);

    [Fact]
    public void And_Or_Not_combine_two_predicates_over_one_parameter()
    {
        var items = new[] { new Item(1, "a"), new Item(2, "b"), new Item(3, "a") }.AsQueryable();
        var isA = PredicateBuilder.New<Item>(i => i.Name == "a");
        var isLarge = PredicateBuilder.New<Item>(i => i.Number > 1);

        // Items named a are 1 and 3, and items numbered above 1 are 2 and 3, so And gives 3, Or
        // gives all three, and Not of isA gives 2.
        Assert.Equal(new[] { 3 }, items.Where(isA.And(isLarge)).Select(i => i.Number));
        Assert.Equal(new[] { 1, 2, 3 }, items.Where(isA.Or(isLarge)).Select(i => i.Number));
        Assert.Equal(new[] { 2 }, items.Where(isA.Not()).Select(i => i.Number));
    }

    [Fact]
    public void Is_keeps_no_inline_expression_alive_after_the_call()
    {
        var expr = CallIsOnce();
        // Collecting, running finalizers and collecting again also reclaims objects that
        // finalizers released, before IsAlive is read.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        Assert.False(expr.IsAlive);
    }

    /// <summary>
    /// Not inlined, so the expression lives only in this frame and nothing in the test method can
    /// keep it reachable once this returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static WeakReference CallIsOnce()
    {
        Expression<Func<Item, bool>> isLarge = i => i.Number > 1;
        Assert.True(new Item(2, "b").Is(isLarge));
        return new WeakReference(isLarge);
    }
}
