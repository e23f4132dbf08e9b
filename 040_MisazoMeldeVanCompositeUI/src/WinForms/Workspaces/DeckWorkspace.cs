/*
 * Keeps shown controls in a list whose last entry is the front, active one, and adds each control
 * to this panel's Controls. Show adds a control once, hooks its Disposed event and then activates
 * it. Activate moves the control to the end of the list, makes it visible, brings it to the front
 * and raises SmartPartActivated. Close only disposes the control; the Disposed handler does the
 * removal and, if the front control went, activates the one now last. The typed queries go to
 * WorkspaceQueries.
 */
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

namespace Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

/// <summary>
/// A panel that stacks its smart parts like a deck of cards: the one in front is the active one.
/// A smart part that is disposed leaves the deck and the next one comes to the front.
/// </summary>
public class DeckWorkspace : UserControl, IWorkspace
{
    /// <summary>
    /// Order is activation order and the last entry is ActiveSmartPart: showing A, then B, then
    /// activating A again leaves [B, A], with A in front.
    /// </summary>
    private readonly List<Control> _smartParts = new();

    public event EventHandler<WorkspaceEventArgs>? SmartPartActivated;

    public IReadOnlyCollection<object> SmartParts => _smartParts.ToArray();

    public Control? ActiveSmartPart => _smartParts.LastOrDefault();

    object? IWorkspace.ActiveSmartPart => ActiveSmartPart;

    public void Show(object smartPart)
    {
        var control = (Control)smartPart;
        if (!_smartParts.Contains(control))
        {
            _smartParts.Add(control);
            control.Disposed += SmartPart_Disposed;
            Controls.Add(control);
        }

        Activate(control);
    }

    void IWorkspace.Show(object smartPart, Action<SmartPartInfo> configure) => Show(smartPart);

    void IWorkspace.Show<TInfo>(object smartPart, Action<TInfo> configure) => Show(smartPart);

    void IWorkspace.Apply<TInfo>(object smartPart, Action<TInfo> configure)
    {
    }

    public void Activate(object smartPart)
    {
        var control = (Control)smartPart;
        // Remove fails for a control never shown here, so that control is ignored; otherwise
        // removing and re-adding it moves it to the end. The event is raised even when the control
        // was already in front.
        if (!_smartParts.Remove(control))
        {
            return;
        }

        _smartParts.Add(control);
        control.Visible = true;
        control.BringToFront();
        SmartPartActivated?.Invoke(this, new WorkspaceEventArgs(control));
    }

    public void Close(object smartPart)
    {
        if (smartPart is Control control && _smartParts.Contains(control))
        {
            control.Dispose();
        }
    }

    public bool TryActivate<T>(Func<T, bool>? predicate = null) => WorkspaceQueries.TryActivate<T>(this, out _, predicate);

    public bool TryActivate<T>(out T smartPart, Func<T, bool>? predicate = null) => WorkspaceQueries.TryActivate(this, out smartPart, predicate);

    public bool TryActivate<T>(ref T smartPart) => WorkspaceQueries.TryActivate(this, out smartPart, null);

    public T? View<T>(Func<T, bool>? predicate = null) => WorkspaceQueries.View(this, predicate);

    public void WhenSmartPartActivated<T>(T smartPart, Action<T> action) => WorkspaceQueries.WhenSmartPartActivated(this, smartPart, action);

    private void SmartPart_Disposed(object? sender, EventArgs e)
    {
        var control = (Control)sender!;
        control.Disposed -= SmartPart_Disposed;
        bool wasActive = ReferenceEquals(ActiveSmartPart, control);
        _smartParts.Remove(control);
        Controls.Remove(control);
        if (wasActive && ActiveSmartPart is { } next)
        {
            Activate(next);
        }
    }
}
