namespace Misazo.MeldeVan.Application.Resource.Models;

/// <remarks>
/// Used in bank to record error that can determine redrawing
/// </remarks>
public class SaveResourceGroupResult
{
    /// <summary>
    /// Operation result
    /// </summary>
    public bool Success { get; set; }
    /// <remarks>
    /// If error can be handled in bank, set to <see langword="False" /> since error details are set in response from back-end 
    /// and redraw is not needed.
    /// </remarks>
    public bool ReloadResourceBank { get; set; }
}
