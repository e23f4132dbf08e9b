/*
 * Builds a three-level resource chain top → mid → child and checks what ResourceTree.GetAllParents
 * returns for the child under each flag combination. It also covers a chain broken by a resource
 * that is not calculated.
 */
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Modules.Tests;

/// <summary>
/// The related-resources tree the resource bank and its selector walk (ResourceTree.GetAllParents with
/// onlyCalculated and includeItself, as ResourceSelectorView calls it).
/// </summary>
public class ResourceBankTests
{
    private static Resource Res(string name, bool calculated = true) =>
        new() { Id = Guid.NewGuid(), Name = name, IsCalculated = calculated, IsActive = true };

    /// <summary>
    /// The parent goes in ResourceId and the child in RelatedResourceId; the climb follows that
    /// direction.
    /// </summary>
    private static ResourceResourceRelation Rel(Resource parent, Resource child) =>
        new() { Id = Guid.NewGuid(), ResourceId = parent.Id, RelatedResourceId = child.Id };

    /// <summary>
    /// With every resource calculated, onlyCalculated changes nothing, and only includeItself adds
    /// the child.
    /// </summary>
    [Theory]
    [InlineData(true, true, new[] { "child", "mid", "top" })]
    [InlineData(true, false, new[] { "mid", "top" })]
    [InlineData(false, false, new[] { "mid", "top" })]
    public void Tree_GivesAllParentsOfARelatedResource(bool onlyCalculated, bool includeItself, string[] expected)
    {
        var top = Res("top");
        var mid = Res("mid");
        var child = Res("child");
        var tree = new ResourceTree([top, mid, child], [Rel(top, mid), Rel(mid, child)], Guid.Empty);

        var parents = tree.GetAllParents(child.Id, onlyCalculated, includeItself);

        // The order is checked: the child comes first when includeItself is set, then the parents,
        // nearest first.
        Assert.Equal(expected, parents.Select(p => p.Name));
    }

    [Fact]
    public void Tree_StopsClimbingAtAParentThatIsNotCalculated()
    {
        var top = Res("top");
        var plain = Res("plain", calculated: false);
        var child = Res("child");
        var tree = new ResourceTree([top, plain, child], [Rel(top, plain), Rel(plain, child)], Guid.Empty);

        // With onlyCalculated the climb halts at plain, and top is not reached through it, so the
        // result is empty rather than just top.
        Assert.Empty(tree.GetAllParents(child.Id, onlyCalculated: true));
        // Without the flag the calculated state is ignored and both ancestors come back, nearest
        // first.
        Assert.Equal(new[] { "plain", "top" }, tree.GetAllParents(child.Id).Select(p => p.Name));
    }
}
