/*
 * Checks the state rules of ChangeTrackingEntity through a small entity whose setter goes through
 * SetField: a new entity stays Added with no changed properties, AcceptChanges makes it Unchanged,
 * and a later differing value marks it Modified and lists the property.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Xunit;

namespace Misazo.MeldeVan.Tests;

public class ChangeTrackingTests
{
    private class Post : ChangeTrackingEntity
    {
        private string _name = "";
        public string Name { get => _name; set => SetField(ref _name, value); }
    }

    [Fact]
    public void New_entity_is_added_until_accepted_then_a_real_change_marks_it_modified()
    {
        var post = new Post();
        var raised = new List<string?>();
        post.PropertyChanged += (_, e) => raised.Add(e.PropertyName);

        post.Name = "a";
        Assert.Equal(ObjectState.Added, post.ChangeTracker.State);
        Assert.Empty(post.ChangeTracker.ChangedProperties);

        post.AcceptChanges();
        post.Name = "a";
        Assert.Equal(ObjectState.Unchanged, post.ChangeTracker.State);

        post.Name = "b";
        Assert.Equal(ObjectState.Modified, post.ChangeTracker.State);
        Assert.Equal(new[] { nameof(Post.Name) }, post.ChangeTracker.ChangedProperties);
        // Only the two assignments that changed the value raised PropertyChanged; setting the same
        // value again after AcceptChanges raised none.
        Assert.Equal(new[] { "Name", "Name" }, raised);
    }
}
