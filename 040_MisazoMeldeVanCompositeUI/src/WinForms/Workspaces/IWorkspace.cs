using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

namespace Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

/// <summary>
/// A place where smart parts (views) are shown: the MDI area, windows, tab pages, dock panels.
/// </summary>
public interface IWorkspace
{
    /// <summary>
    /// Raised each time another smart part becomes the active one.
    /// </summary>
    event EventHandler<WorkspaceEventArgs> SmartPartActivated;

    IReadOnlyCollection<object> SmartParts { get; }

    object? ActiveSmartPart { get; }

    /// <summary>
    /// Shows the smart part with the workspace's own kind of info; a smart part already shown is
    /// updated and activated instead.
    /// </summary>
    void Show(object smartPart, Action<SmartPartInfo> configure);

    void Show<TInfo>(object smartPart, Action<TInfo> configure)
        where TInfo : SmartPartInfo, new();

    /// <summary>
    /// Updates how a smart part already shown is presented.
    /// </summary>
    void Apply<TInfo>(object smartPart, Action<TInfo> configure)
        where TInfo : SmartPartInfo, new();

    void Activate(object smartPart);

    /// <summary>
    /// Removes the smart part and disposes it with its host.
    /// </summary>
    void Close(object smartPart);

    /// <summary>
    /// Activates the first smart part of type T that matches; false if there is none.
    /// </summary>
    bool TryActivate<T>(Func<T, bool>? predicate = null);

    bool TryActivate<T>(out T smartPart, Func<T, bool>? predicate = null);

    bool TryActivate<T>(ref T smartPart);

    /// <summary>
    /// The first smart part of type T that matches, or null.
    /// </summary>
    T? View<T>(Func<T, bool>? predicate = null);

    /// <summary>
    /// Runs the action each time this smart part becomes active, until it is disposed.
    /// </summary>
    void WhenSmartPartActivated<T>(T smartPart, Action<T> action);
}
