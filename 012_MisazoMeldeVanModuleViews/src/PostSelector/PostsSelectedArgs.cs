using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.PostSelector;

/// <summary>
/// Arguments for the PostsSelected event
/// </summary>
/// <param name="posts">the list of posts that have been selected</param>
public class PostsSelectedArgs(List<Budget> posts) : EventArgs
{
    /// <summary>
    /// Null when the selection carries no measurement date.
    /// </summary>
    public DateTime? MeasurementDate { get; set; }
    /// <summary>
    /// The caller's list is kept as is, so later changes to it show here.
    /// </summary>
    public List<Budget> Posts { get; } = posts;
}
